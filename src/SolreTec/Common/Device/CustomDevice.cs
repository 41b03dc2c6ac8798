/*
 * A plain, settable record of a device's id, name, location and type.
 */
namespace SolreTec.Common.Device
{
    public class CustomDevice : ICustomDevice
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Location { get; set; }
        public EDeviceType DeviceType { get; set; }
    }
}
