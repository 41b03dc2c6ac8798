/*
 * Base class for device managers. It holds the device list, which Refresh replaces whole, and the
 * player seats, which are looked up by device id. It also keeps timers that Update runs once their
 * time comes. Subclasses schedule work with OnRefresh, which repeats, or OnDelay, which runs once.
 */
using System.Collections.Generic;
using System.Linq;
using SolreTec.Common.Device;
using UnityEngine;
using UnityEngine.Events;
using ZalmeNo.Game;

namespace ZalmeNo.Custom.Rad
{
    // Keeps the device list and the player seats bound to devices, and hands each device's input to its seat.
    public abstract class ADeviceManager : MonoBehaviour
    {
        private readonly List<Timer> _timers = new List<Timer>();

        public List<ICustomDevice> Devices { get; private set; } = new List<ICustomDevice>();
        public List<APlayerDevice> Players { get; } = new List<APlayerDevice>();

        protected virtual void Start()
        {
        }

        protected virtual void Update()
        {
            // Copies the due timers first, so that removing one during the loop is allowed.
            foreach (var timer in _timers.Where(t => Time.time >= t.Next).ToList())
            {
                timer.Action();
                // Counts from the last due time, not from now: with period 1, Next 2 and time
                // 2.35, Next becomes 3.
                timer.Next += timer.Period;
                // A period of zero or less means run once, and that is how OnDelay works.
                if (timer.Period <= 0)
                {
                    _timers.Remove(timer);
                }
            }
        }

        protected void OnRefresh(UnityAction action, float period, float delay)
        {
            _timers.Add(new Timer { Action = action, Period = period, Next = Time.time + delay });
        }

        protected void OnDelay(UnityAction action, float delay)
        {
            OnRefresh(action, 0, delay);
        }

        protected void Refresh(List<ICustomDevice> devices)
        {
            Devices = devices;
        }

        protected APlayerDevice FindPlayer(long deviceId)
        {
            // Returns the first seat bound to the device, or null if no seat is.
            return Players.Find(p => p.DeviceId == deviceId);
        }

        protected void OnDeviceEvent(APlayerDevice player, ECustomInputCode code, bool down)
        {
            player.InputReceived.Invoke(code, down);
        }

        private class Timer
        {
            public UnityAction Action;
            public float Period;
            public float Next;
        }
    }
}
