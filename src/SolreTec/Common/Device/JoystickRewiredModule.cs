/*
 * Turns Rewired joystick state into edge-triggered DeviceInputEvent lists. InitInputState must run
 * first: it creates the device list, stores the change callback, subscribes to controller events
 * and adds joysticks that are already present. Each joystick is wrapped in a RewiredDevice whose
 * ButtonStates dictionary remembers the last pressed state for each mapped button name and for
 * each axis direction. UpdateInput polls every wrapped joystick, and CheckEventBtn emits Down or
 * Up only when a stored state flips. Connect and disconnect events add or remove wrappers and
 * invoke the callback, and Dispose removes the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rewired;
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.Events;

namespace SolreTec.Common.Device
{
    public class JoystickRewiredModule : IMultiDeviceModule
    {
        /// <summary>
        /// Tracked joysticks, at most one per controller id; the list is created in InitInputState,
        /// so every other member needs that call first.
        /// </summary>
        private List<RewiredDevice> _deviceInfo;
        /// <summary>
        /// Invoked after each device is added or removed, and once more after the initial scan.
        /// </summary>
        private UnityAction _updateDevicesCallback;

        /// <summary>
        /// Exact, case-sensitive names that map to FirstButton; any one of them counts.
        /// </summary>
        readonly List<string> _firstButton = new List<string>
        {
            "Button 2",
            "Button 1",
            "A",
        };

        readonly List<string> _secondButton = new List<string>
        {
            "Button 3",
            "Button 0",
            "B",
        };

        /// <summary>
        /// Names that map to ScrollMoveUp; the list below maps to ScrollMoveDown.
        /// </summary>
        readonly List<string> _scrollMoveUp = new List<string>
        {
            "Button 128",
            "Button 130",
        };
        
        readonly List<string> _scrollMoveDown = new List<string>
        {
            "Button 134",
            "Button 132",
        };

        public void InitInputState(GameObject go, UnityAction updateDevices)
        {
            _deviceInfo = new List<RewiredDevice>();
            _updateDevicesCallback = updateDevices;

            // Pre-disconnect and disconnect share one handler; RemoveDevice ignores an id it no
            // longer holds, so the second notification does nothing.
            ReInput.ControllerConnectedEvent += ReInputOnControllerConnectedEvent;
            ReInput.ControllerDisconnectedEvent += ReInputOnControllerDisconnectedEvent;
            ReInput.ControllerPreDisconnectEvent += ReInputOnControllerDisconnectedEvent;

            ReInput.controllers.Mouse.enabled = false;
            
            CheckAndAddAllDevices();
        }

        public List<ICustomDevice> UpdateDeviceList()
        {
            // Returns a new list holding the same wrapper objects, so callers cannot add to or
            // remove from _deviceInfo through it.
            return _deviceInfo.Select(j => (ICustomDevice)j).ToList();
        }

        /// <summary>
        /// Builds one frame's events. For example, "Button 2" was stored false and now reads true,
        /// so it yields a FirstButton Down. It yields nothing while it stays held, then an Up when
        /// it reads false.
        /// </summary>
        public List<DeviceInputEvent> UpdateInput()
        {
            // The mouse is switched off again on every poll, not only at init.
            ReInput.controllers.Mouse.enabled = false;
            var events = new List<DeviceInputEvent>();
            foreach (var deviceInfo in _deviceInfo)
            {
                foreach (var bt in deviceInfo.Device.Buttons)
                {
                    CheckEventBtn(deviceInfo, bt.name, bt.value, events);
                }

                foreach (var axis in deviceInfo.Device.Axes)
                {
                    var f = axis.value;
                    // Axes become two virtual buttons. 0.95 presses "_plus" and -0.95 presses
                    // "_minus". Any value from -0.9 to 0.9 inclusive, such as 0.5, releases both.
                    if (f > 0.9f)
                    {
                        CheckEventBtn(deviceInfo, axis.name+ "_plus", true, events);
                    }
                    else if (f < -0.9f)
                    {
                        CheckEventBtn(deviceInfo, axis.name + "_minus", true, events);
                    }
                    else
                    {
                        // A jump straight from above 0.9 to below -0.9 between polls leaves
                        // "_plus" stored as pressed until the value passes through this middle
                        // band.
                        CheckEventBtn(deviceInfo, axis.name + "_plus", false, events);
                        CheckEventBtn(deviceInfo, axis.name + "_minus", false, events);
                    }
                }
            }
            return events;
        }
      
        public void Dispose()
        {
            ReInput.ControllerConnectedEvent -= ReInputOnControllerConnectedEvent;
            ReInput.ControllerDisconnectedEvent -= ReInputOnControllerDisconnectedEvent;
            ReInput.ControllerPreDisconnectEvent -= ReInputOnControllerDisconnectedEvent;
        }

        /// <summary>
        /// Compares the polled state with the stored one and adds an event only on a change. It
        /// writes the new state every time, so the next poll compares against this frame.
        /// </summary>
        private void CheckEventBtn(RewiredDevice device, string btnName, bool isPressed, List<DeviceInputEvent> events)
        {
            var buttonCode = GetCustomInputCode(btnName);
            // Unmapped names return before the dictionary lookup, so ButtonStates only needs keys
            // for mapped names. Axis keys such as "X_plus" get past this check only if that
            // suffixed name appears in one of the name lists.
            if (buttonCode == ECustomInputCode.None)
            {
                return;
            }

            if (device.ButtonStates[btnName] != isPressed)
            {
                events.Add(new DeviceInputEvent
                {
                    DeviceId = device.Device.id,
                    CustomInputCode = GetCustomInputCode(btnName),
                    Mode = isPressed ? EButtonMode.Down : EButtonMode.Up
                }); 
            }
           
            device.ButtonStates[btnName] = isPressed;
        }
        /// <summary>
        /// Checks the lists in a fixed order and returns the first match; a name found in none
        /// gives None.
        /// </summary>
        private ECustomInputCode GetCustomInputCode(string btn)
        {
            if (_firstButton.Contains(btn))
            {
                return ECustomInputCode.FirstButton;
            }

            if (_secondButton.Contains(btn))
            {
                return ECustomInputCode.SecondButton;
            }

            if (_scrollMoveUp.Contains(btn))
            {
                return ECustomInputCode.ScrollMoveUp;
            }

            if (_scrollMoveDown.Contains(btn))
            {
                return ECustomInputCode.ScrollMoveDown;
            }

            return ECustomInputCode.None;
        }
        private void AddDevice(Joystick device)
        {
            // Connect events and the initial scan can both report the same joystick; matching on
            // id keeps one wrapper.
            bool isFound = _deviceInfo.Exists(j => j.Device.id == device.id);
            if (!isFound)
            {
                // Only mapped buttons get a state entry. GroupBy merges duplicate names, pressed
                // if any copy is pressed. Seeding from the current values means a button held at
                // connect time produces no Down on the first poll.
                var j = new RewiredDevice
                {
                    Device = device,
                    ButtonStates = device.Buttons
                        .Where(s => GetCustomInputCode(s.name) != ECustomInputCode.None)
                        .GroupBy(s => s.name)
                        .ToDictionary(g => g.Key, g => g.Any(s => s.value)),
                    Id = device.id,
                    Name = device.name,
                    Location = device.deviceInstanceGuid.ToString(),
                    DeviceType = EDeviceType.Joystick
                };
                // Axes are seeded by sign, not by the 0.9 threshold. An axis resting at 0.3 seeds
                // "_plus" true, and the first poll, in the middle band, sets it false.
                device.Axes.ForEach(axis =>
                {
                    j.ButtonStates.Add(axis.name + "_plus", axis.value > 0);
                    j.ButtonStates.Add(axis.name + "_minus", axis.value < 0);
                });

                Debug.Log($"CONNECT: name={j.Device.name} Id={j.Device.id} controller={j.Device}\ndescription={ToStringController(j.Device)}");
                _deviceInfo.Add(j);
                _updateDevicesCallback?.Invoke();
            }
        }

        /// <summary>
        /// When joysticks are present, the callback runs once per added joystick and then once
        /// more; it also runs when none are found.
        /// </summary>
        private void CheckAndAddAllDevices()
        {
            if (ReInput.controllers != null)
            {
                foreach (var joystick in ReInput.controllers.Joysticks)
                {
                    AddDevice(joystick);
                }

                _updateDevicesCallback?.Invoke();
            }
        }

        private void ReInputOnControllerConnectedEvent(ControllerStatusChangedEventArgs obj)
        {
            // Only joysticks are tracked; other controller types are just logged.
            if (obj.controller is Joystick c)
            {
                AddDevice(c);
            }
            else
            {
                Debug.Log("CONNECT: ");
                Debug.LogWarning($"is new device not joystick: name={obj.name} Id={obj.controllerId} controller={obj.controller}\ndescription={ToStringController(obj.controller)}");
            }
        }

        private void ReInputOnControllerDisconnectedEvent(ControllerStatusChangedEventArgs obj)
        {
            RemoveDevice(obj.controllerId);
        }

        private void RemoveDevice(int id)
        {
            var device = _deviceInfo.Find(j => j.Device.id == id);
            if (device != null)
            {
                Debug.LogWarning($"DISCONNECT name={device.Device.name} Id={device.Device.id} controller={device.Device}\ndescription={ToStringController(device.Device)}");
                _deviceInfo.Remove(device);
                _updateDevicesCallback?.Invoke();
            }
        }

        /// <summary>
        /// The null-conditional accesses let a null controller produce lines with empty values
        /// instead of throwing.
        /// </summary>
        private string ToStringController(Controller controller)
        {
            return $"name={controller?.name}\n" +
                   $"id={controller?.id}\n" +
                   $"hardwareIdentifier={controller?.hardwareIdentifier}\n" +
                   $"hardwareTypeGuid={controller?.hardwareTypeGuid}\n" +
                   $"deviceInstanceGuid={controller?.deviceInstanceGuid}\n";
        }
    }
}
