using SolreTec.Common.Device;
using UnityEngine.Events;

namespace ZalmeNo.Game
{
    // The player seat bound to a device: its input goes to whoever listens (the game's screens).
    public class APlayerDevice
    {
        public long DeviceId { get; set; }
        public UnityEvent<ECustomInputCode, bool> InputReceived { get; } = new UnityEvent<ECustomInputCode, bool>();
    }
}
