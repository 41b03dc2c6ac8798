// Stand-in for RavingBots MultiInput (input from several mice, keyboards and gamepads at once), which
// can't be had outside Unity: only the members this project calls, plus the host's part (devices
// attached and detached, codes pressed and released).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace RavingBots.MultiInput
{
    // Keyboard codes are 1xxxxx, mouse codes 2xxxxx, gamepad codes 3xxxxx.
    public enum InputCode
    {
        MouseButton0 = 200000,
        MouseButton1 = 200001,
        MouseScrollMoveUp = 200011,
        MouseScrollMoveDown = 200012,
    }

    public static class InputCodeExt
    {
        public static bool IsMouse(this InputCode code) => (int)code / 100000 == 2;

        public static bool IsGamepad(this InputCode code) => (int)code / 100000 == 3;
    }

    public static class InputStateExt
    {
        // The codes each kind of device reports.
        public static readonly IList<InputCode> KeyboardAxes = Codes(100000, 150);
        public static readonly IList<InputCode> MouseAxes = Codes(200000, 15);
        public static readonly IList<InputCode> GamepadAxes = Codes(300000, 24);

        public static IEnumerable<InputCode> AllAxes => KeyboardAxes.Concat(MouseAxes).Concat(GamepadAxes);

        private static IList<InputCode> Codes(int first, int count) => Enumerable.Range(first, count).Select(c => (InputCode)c).ToList();
    }

    public interface IVirtualAxis
    {
        InputCode Code { get; }
        bool IsDown { get; }
        bool IsUp { get; }
    }

    public interface IDevice
    {
        int Id { get; }
        string Name { get; }
        string Location { get; }
        bool IsUsable { get; }
        IEnumerable<InputCode> SupportedAxes { get; }
        IVirtualAxis this[InputCode code] { get; }
    }

    public class InputState : MonoBehaviour
    {
        private static readonly List<Device> Attached = new List<Device>();
        private static readonly List<InputState> Instances = new List<InputState>();

        public UnityEvent<IDevice, bool> DeviceStateChanged { get; } = new UnityEvent<IDevice, bool>();
        public UnityEvent DevicesEnumerated { get; } = new UnityEvent();

        public IEnumerable<IDevice> Devices => Attached;

        private void Awake() => Instances.Add(this);

        private void Start() => DevicesEnumerated.Invoke();

        private void OnDestroy() => Instances.Remove(this);

        public bool FindFirst(out IDevice device, out IVirtualAxis axis, Func<IDevice, IVirtualAxis, bool> predicate, IEnumerable<InputCode> axes)
        {
            foreach (var d in Attached)
            {
                foreach (var a in axes.Select(code => d[code]).Where(a => a != null))
                {
                    if (predicate(d, a))
                    {
                        device = d;
                        axis = a;
                        return true;
                    }
                }
            }
            device = null;
            axis = null;
            return false;
        }

        // The host's part: a device plugged in, reporting the given codes.
        public static void Attach(int id, string name, string location, IEnumerable<InputCode> supportedAxes)
        {
            var device = new Device { Id = id, Name = name, Location = location, Axes = supportedAxes.ToDictionary(c => c, c => new VirtualAxis { Code = c }) };
            Attached.Add(device);
            Instances.ToList().ForEach(state => state.DeviceStateChanged.Invoke(device, true));
        }

        // The host's part: a device unplugged; false when none has that id.
        public static bool Detach(int id)
        {
            var device = Attached.Find(d => d.Id == id);
            if (device == null)
            {
                return false;
            }
            Attached.Remove(device);
            device.IsUsable = false;
            Instances.ToList().ForEach(state => state.DeviceStateChanged.Invoke(device, false));
            return true;
        }

        // The host's part: a code of a device goes down or up; it shows on the next frame only.
        public static void Press(int id, InputCode code, bool down)
        {
            var axis = (VirtualAxis)Attached.Find(d => d.Id == id)?[code]
                ?? throw new ArgumentException($"no device {id} with code {code}");
            if (down)
            {
                axis.DownFrame = Time.frameCount + 1;
            }
            else
            {
                axis.UpFrame = Time.frameCount + 1;
            }
        }

        private class Device : IDevice
        {
            public int Id { get; set; }
            public string Name { get; set; }
            public string Location { get; set; }
            public bool IsUsable { get; set; } = true;
            public Dictionary<InputCode, VirtualAxis> Axes { get; set; }
            public IEnumerable<InputCode> SupportedAxes => Axes.Keys;
            public IVirtualAxis this[InputCode code] => Axes.GetValueOrDefault(code);
        }

        private class VirtualAxis : IVirtualAxis
        {
            public int DownFrame = -1;
            public int UpFrame = -1;
            public InputCode Code { get; set; }
            public bool IsDown => Time.frameCount == DownFrame;
            public bool IsUp => Time.frameCount == UpFrame;
        }
    }
}
