/*
 * Lists mouse devices and turns their button and scroll changes into DeviceInputEvent lists, using
 * an InputState component added to a GameObject. InitInputState must run first, because it creates
 * the component that UpdateDeviceList and UpdateInput read, and it hooks the caller's refresh
 * callback to device changes. UpdateDeviceList keeps usable devices that report MouseButton0 and
 * are not on the block sets. UpdateInput asks FindInput for the first mouse axis that is down or
 * up, and reports at most one event. Both paths add the same 1000000 offset to device ids, so
 * events match the listed devices.
 */
using System.Collections.Generic;
using System.Linq;
using RavingBots.MultiInput;
using ZalmeNo.Utils;
using UnityEngine;
using UnityEngine.Events;

namespace SolreTec.Common.Device
{
    public class MouseRavingBotsModule : IMultiDeviceModule
    {
        /// <summary>
        /// Only these axes are searched by FindInput, and each has its own case in
        /// ConvertInputCode.
        /// </summary>
        readonly InputCode[] _inputMouseCodes = new[]
        {
            InputCode.MouseButton0,
            InputCode.MouseButton1,
            InputCode.MouseScrollMoveUp,
            InputCode.MouseScrollMoveDown
        };

        /// <summary>
        /// Devices with these exact names are left out of UpdateDeviceList.
        /// </summary>
        private readonly HashSet<string> _blockDeviceName = new HashSet<string>()
        {
            "Terminal Server Mouse Driver",
        };

        /// <summary>
        /// Compared with IDevice.Location as exact strings.
        /// </summary>
        private readonly HashSet<string> _blockDeviceLocation = new HashSet<string>
        {
            @"root\rdp_mou\0000",
        };

        private InputState _inputState;

        public void InitInputState(GameObject go, UnityAction updateDevices)
        {
            _inputState = go.AddComponent<InputState>();
            // The handler ignores both arguments and only triggers a refresh; the null check
            // allows a null callback.
            _inputState.DeviceStateChanged.AddListener((d, e) =>
            {
                updateDevices?.Invoke();
            });
            _inputState.DevicesEnumerated.AddListener(updateDevices);
        }
      
        public List<ICustomDevice> UpdateDeviceList()
        {
            return _inputState.Devices
                .Where(device => device.IsUsable)
                .Where(d => d.SupportedAxes.Contains(InputCode.MouseButton0))
                .Where(device => !_blockDeviceName.Contains(device.Name))
                .Where(device => !_blockDeviceLocation.Contains(device.Location)).ToList()
                .Select(d => (ICustomDevice) new CustomDevice
                {
                    // For example, a device with Id 5 becomes 1000005, and UpdateInput applies the
                    // same offset.
                    Id = d.Id + 1000000,
                    Location = d.Location,
                    Name = d.Name,
                    DeviceType = EDeviceType.Mouse,
                }).ToList();
        }

        public List<DeviceInputEvent> UpdateInput()
        {
            
            if (!FindInput(out IDevice device, out ECustomInputCode customInputCode, out EButtonMode mode))
            {
                // Null, not an empty list, means there was no mouse input on this call.
                return null;
            }

            if (mode == EButtonMode.None)
            {
                return null;
            }

            var list = new List<DeviceInputEvent>();
            list.Add(new DeviceInputEvent
            {
                CustomInputCode = customInputCode,
                DeviceId = device.Id + 1000000,
                Mode = mode == EButtonMode.Down ? EButtonMode.Down : EButtonMode.Up
            });
            return list;
        }
      
        public void Dispose()
        {
           
        }
        
        private bool FindInput(out IDevice outDevice, out ECustomInputCode outCode, out EButtonMode outMode)
        {
            outCode = ECustomInputCode.None;
            outMode = EButtonMode.None;
            if (_inputState.FindFirst(out outDevice, out var a, PredicateInput, _inputMouseCodes))
            {
                outCode = ConvertInputCode(a.Code);
                // An unmapped code makes the search report no input instead of trying later
                // matches.
                if (outCode == ECustomInputCode.None)
                {
                    return false;
                }
                outMode = EButtonMode.None;
                // Up is tested first, so an axis flagged both up and down yields Up.
                if (a.IsUp) outMode =  EButtonMode.Up;
                else if (a.IsDown) outMode = EButtonMode.Down;
              
                return outMode != EButtonMode.None;
            }
            return false;
        }

        private bool PredicateInput(IDevice device, IVirtualAxis axis)
        {
            // Accepts mouse axes flagged down or up; axes in any other state are skipped.
            return axis.Code.IsMouse() && (axis.IsDown || axis.IsUp);
        }

        private ECustomInputCode ConvertInputCode(InputCode inputCode)
        {
            Debug.LogWarning(inputCode);
            switch (inputCode)
            {
                case InputCode.MouseButton0: return ECustomInputCode.FirstButton;
                case InputCode.MouseButton1: return ECustomInputCode.SecondButton;
                case InputCode.MouseScrollMoveUp: return ECustomInputCode.ScrollMoveUp;
                case InputCode.MouseScrollMoveDown: return ECustomInputCode.ScrollMoveDown;
                default: return ECustomInputCode.None;
            }
        }
    }
}
