/*
 * Puts several device modules behind one manager. Awake initialises each module in list order and
 * passes UpdateDeviceList as its callback. Each Update collects every module's input events and
 * sends each one to the seat bound to its device. OnDestroy disposes the modules.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using ZalmeNo.Custom.Rad;
using ZalmeNo.Utils;

namespace SolreTec.Common.Device
{
    public class MultiDeviceManager : ADeviceManager
    {
        // The mouse module comes first: the joystick module reports its devices while it initialises.
        private readonly List<IMultiDeviceModule> _modules = new List<IMultiDeviceModule>
        {
            new MouseRavingBotsModule(),
            new JoystickRewiredModule(),
        };

        private void Awake()
        {
            _modules.ForEach(module => module.InitInputState(gameObject, UpdateDeviceList));
        }

        protected override void Update()
        {
            base.Update();
            // A module that returns null counts as having no events, and events from a device with
            // no seat are only logged.
            foreach (var inputEvent in _modules.SelectMany(module => module.UpdateInput() ?? new List<DeviceInputEvent>()))
            {
                Debug.Log(inputEvent);
                var player = FindPlayer(inputEvent.DeviceId);
                if (player != null)
                {
                    OnDeviceEvent(player, inputEvent.CustomInputCode, inputEvent.Mode == EButtonMode.Down);
                }
            }
        }

        private void OnDestroy()
        {
            _modules.ForEach(module => module.Dispose());
        }

        private void UpdateDeviceList()
        {
            // Replaces the whole list with every module's devices, in module order.
            Refresh(_modules.SelectMany(module => module.UpdateDeviceList()).ToList());
        }
    }
}
