/*
 * Collects mouse and gamepad devices from a MultiInput InputState, publishes the usable ones
 * through Refresh, and forwards their button presses to the player bound to each device. Awake
 * creates the InputState. Start refreshes the list, listens for the OnUpdateDevicesList event,
 * registers repeated refreshes and hands InitOk to OnDelay. Until InitOk sets _initOk, the list
 * refresh and the per-frame input pass both return immediately. Each Update, FindInput picks one
 * device with a button going down or up. The listed codes on that device are converted to
 * ECustomInputCode values and passed to OnDeviceEvent, all downs before all ups.
 */
using RavingBots.MultiInput;
using ZalmeNo;
using ZalmeNo.Custom.Rad;
using ZalmeNo.Game;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace SolreTec.Common.Device
{
    public class MouseDeviceManager : ADeviceManager
    {
        /// <summary>
        /// False until InitOk runs; it gates both device-list refreshes and input handling.
        /// </summary>
        private bool _initOk;
        private InputState _inputState;
        /// <summary>
        /// All axes except those matched by IsUninteresting; FindInput searches only these.
        /// </summary>
        private IList<InputCode> _interestingAxes;

        /// <summary>
        /// Codes checked on the chosen device each frame. ConvertInputCode maps the raw numeric
        /// entries to FirstButton or SecondButton.
        /// </summary>
        readonly InputCode[] _inputCodes = new InputCode[]
        {
            InputCode.MouseButton0,
            InputCode.MouseButton1,
            (InputCode) 300020,
            (InputCode) 300021,
            (InputCode) 300022,
            (InputCode) 300023,
            InputCode.MouseScrollMoveUp,
            InputCode.MouseScrollMoveDown
        };

        /// <summary>
        /// Devices whose Name or Location exactly matches an entry here are left out of the
        /// published list.
        /// </summary>
        private readonly HashSet<string> _blockDeviceName = new HashSet<string>()
        {
            "Terminal Server Mouse Driver",
        };

        private readonly HashSet<string> _blockDeviceLocation = new HashSet<string>
        {
            @"root\rdp_mou\0000",
        };

        /// <summary>
        /// Awake runs before Start, so the InputState and its listeners exist before the first
        /// UpdateDeviceList call.
        /// </summary>
        private void Awake()
        {
            InitInputState();
        }

        protected override void Start()
        {
            base.Start();
            UpdateDeviceList();
            // Removed again in OnDestroy so the event no longer calls into a destroyed component.
            Model.EventManager.AddAction("OnUpdateDevicesList", UpdateDeviceList);

            OnRefresh(UpdateDeviceList, 2f, 0.2f);
            OnDelay(InitOk, 0.1f);
        }

        protected override void Update()
        {
            base.Update();
            UpdateInputDevices();
        }

        private void OnDestroy()
        {
            Model.EventManager.RemoveAction("OnUpdateDevicesList", UpdateDeviceList);
        }

        public void InitInputState()
        {
            _inputState = gameObject.AddComponent<InputState>();
            _interestingAxes = InputStateExt.AllAxes.Where(axis => !IsUninteresting(axis)).ToList();
            _inputState = GetComponent<InputState>();
            // Any device state change or enumeration triggers a refresh, but these are ignored
            // until _initOk is set.
            _inputState.DeviceStateChanged.AddListener((d, e) =>
            {
                UpdateDeviceList();
            });

            _inputState.DevicesEnumerated.AddListener(UpdateDeviceList);
            Cursor.visible = false;
        }

        /// <summary>
        /// Keeps usable devices that classify as mouse or joystick, not keyboard, and not
        /// blocklisted. It wraps them as CustomDevice and passes the list to Refresh.
        /// </summary>
        private void UpdateDeviceList()
        {
            if (!_initOk)
            {
                return;
            }

            var result = _inputState.Devices
                .Where(device => device.IsUsable)
                .Where(device => DeviceType(device) != DeviceTypes.Undefined)
                .Where(device => DeviceType(device) != DeviceTypes.Keyboard)
                .Where(device => !_blockDeviceName.Contains(device.Name))
                .Where(device => !_blockDeviceLocation.Contains(device.Location))
                .ToList()
                .Select(d => (ICustomDevice) new CustomDevice
                {
                    Id = d.Id,
                    Location = d.Location,
                    Name = d.Name,
                    DeviceType = DeviceType(d) == DeviceTypes.Joystick ? EDeviceType.Joystick : EDeviceType.Mouse,
                }).ToList();
            Refresh(result);
        }

        public void InitOk()
        {
            _initOk = true;
            UpdateDeviceList();
        }

        private void UpdateInputDevices()
        {
            // A missing "DeviceAvailable" setting counts as true, so input flows unless it is
            // explicitly set false.
            if (!_initOk || !Settings.Model.GetBool("DeviceAvailable", true))
            {
                return;
            }

            if (!FindInput(out IDevice device, out InputCode inputCode, out EButtonMode mode))
            {
                return;
            }

            if (mode == EButtonMode.None)
            {
                return;
            }

            // Input from a device with no player bound to its id is dropped.
            var player = FindPlayer(device.Id);
            if (player == null)
            {
                return;
            }

            var downs = new List<InputCode>();
            var ups = new List<InputCode>();

            // FindInput only chose the device; every listed code on that device is checked, so
            // several buttons changing in one frame are all reported.
            foreach (var inputButtonCode in _inputCodes)
            {
                var v = device[inputButtonCode];
                if (v != null)
                {
                    if (v.IsDown)
                    {
                        downs.Add(inputButtonCode);
                    }

                    if (v.IsUp)
                    {
                        ups.Add(inputButtonCode);
                    }
                }
            }

            // All presses are sent before any releases, whatever order they were found in.
            downs.ForEach(c => SendEvent(player, c, true));
            ups.ForEach(c => SendEvent(player, c, false));
        }

        private void SendEvent(APlayerDevice player, InputCode input, bool down)
        {
            ECustomInputCode code = ConvertInputCode(input);
            if (code == ECustomInputCode.None)
            {
                return;
            }

            OnDeviceEvent(player, code, down);

            // Scroll steps get a synthetic release right after the press, so a listener sees
            // ScrollMoveUp Down then Up from a single step.
            if (code == ECustomInputCode.ScrollMoveDown || code == ECustomInputCode.ScrollMoveUp)
            {
                if (down)
                {
                    OnDeviceEvent(player, code, false);
                }
            }
        }

        /// <summary>
        /// The bounds are inclusive. For example, 200008 is excluded and 200011 is kept.
        /// </summary>
        private static bool IsUninteresting(InputCode axis)
        {
            var code = (int) axis;
            return
                (code >= 200007 && code <= 200010) ||
                (code >= 200013 && code <= 200014) ||

                (code >= 300000 && code <= 300003) ||
                (code >= 300005 && code <= 300010) ||
                (code >= 300012 && code <= 300013);
        }

        private bool FindInput(out IDevice outDevice, out InputCode outCode, out EButtonMode outMode)
        {
            bool predicate(IDevice device, IVirtualAxis axis)
            {
                // Matches only mouse or gamepad axes that are going down or up in this frame;
                // anything else is skipped.
                if (!axis.Code.IsMouse() && !axis.Code.IsGamepad())
                {
                    return false;
                }

                if (axis.Code.IsMouse())
                {
                    if (axis.IsDown) return axis.IsDown;
                    if (axis.IsUp) return axis.IsUp;
                }

                if (axis.Code.IsGamepad())
                {
                    if (axis.IsDown) return axis.IsDown;
                    if (axis.IsUp) return axis.IsUp;
                }

                return false;
            }

            if (_inputState.FindFirst(out outDevice, out var a, predicate, _interestingAxes))
            {
                outCode = a.Code;
                // If an axis reports both up and down, Up wins.
                if (a.IsUp) outMode = EButtonMode.Up;
                else if (a.IsDown) outMode = EButtonMode.Down;
                else outMode = EButtonMode.None;

                return true;
            }

            // On no match, every out value is reset so callers never read stale data.
            outMode = EButtonMode.None;
            outDevice = null;
            outCode = default(InputCode);
            return false;
        }

        /// <summary>
        /// Several raw codes share one custom code; anything unlisted gives None, which SendEvent
        /// drops.
        /// </summary>
        private ECustomInputCode ConvertInputCode(InputCode inputCode)
        {
            switch (inputCode)
            {
                case InputCode.MouseButton0:
                case (InputCode) 300021:
                case (InputCode) 300023: return ECustomInputCode.FirstButton;
                case InputCode.MouseButton1:
                case (InputCode) 300020:
                case (InputCode) 300022:  return ECustomInputCode.SecondButton;
                case InputCode.MouseScrollMoveUp: return ECustomInputCode.ScrollMoveUp;
                case InputCode.MouseScrollMoveDown: return ECustomInputCode.ScrollMoveDown;
                default: return ECustomInputCode.None;
            }
        }

        private enum DeviceTypes
        {
            Mouse,
            Joystick,
            Keyboard,
            Undefined,
        }

        /// <summary>
        /// The first supported axis found decides the type, so a device with MouseButton0 counts as
        /// a mouse even if it also has the joystick or keyboard code.
        /// </summary>
        private DeviceTypes DeviceType(IDevice device)
        {
            if (device.SupportedAxes.Contains(InputCode.MouseButton0))
            {
                return DeviceTypes.Mouse;
            }

            if (device.SupportedAxes.Contains((InputCode) 300020))
            {
                return DeviceTypes.Joystick;
            }

            if (device.SupportedAxes.Contains((InputCode) 100050))
            {
                return DeviceTypes.Keyboard;
            }

            return DeviceTypes.Undefined;
        }
    }
}
