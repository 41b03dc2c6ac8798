/*
 * Carries one input change: the reporting device's id, the mapped input code and its button mode.
 */
using UnityEngine;

namespace SolreTec.Common.Device
{
    public class DeviceInputEvent
    {
        public long DeviceId { get; set; }
        public ECustomInputCode CustomInputCode { get; set; }
        public EButtonMode Mode { get; set; }

        public override string ToString()
        {
            return $"INPUT [{DeviceId}]: {CustomInputCode}={Mode}";
        }
    }
}
