// Stand-in for Rewired (the joystick input library), which can't be had outside Unity: only the members
// this project calls, plus the host's part (joysticks connected and disconnected, buttons pressed).
using System;
using System.Collections.Generic;

namespace Rewired
{
    public static class ReInput
    {
        public static event Action<ControllerStatusChangedEventArgs> ControllerConnectedEvent;
        public static event Action<ControllerStatusChangedEventArgs> ControllerDisconnectedEvent;
        public static event Action<ControllerStatusChangedEventArgs> ControllerPreDisconnectEvent;

        public static ControllerHelper controllers { get; } = new ControllerHelper();

        // The host's part: a joystick plugged in.
        public static void Connect(Joystick joystick)
        {
            controllers.Joysticks.Add(joystick);
            ControllerConnectedEvent?.Invoke(new ControllerStatusChangedEventArgs(joystick));
        }

        // The host's part: a joystick unplugged; false when no joystick has that id.
        public static bool Disconnect(int id)
        {
            var joystick = controllers.Joysticks.Find(j => j.id == id);
            if (joystick == null)
            {
                return false;
            }
            ControllerPreDisconnectEvent?.Invoke(new ControllerStatusChangedEventArgs(joystick));
            controllers.Joysticks.Remove(joystick);
            ControllerDisconnectedEvent?.Invoke(new ControllerStatusChangedEventArgs(joystick));
            return true;
        }
    }

    public class ControllerHelper
    {
        public Controller Mouse { get; } = new Controller { name = "Mouse" };
        public List<Joystick> Joysticks { get; } = new List<Joystick>();
    }

    public class Controller
    {
        public string name { get; set; }
        public int id { get; set; }
        public bool enabled { get; set; } = true;
        public string hardwareIdentifier { get; set; }
        public Guid hardwareTypeGuid { get; set; }
        public Guid deviceInstanceGuid { get; set; } = Guid.NewGuid();
    }

    public class Joystick : Controller
    {
        /// <summary>
        /// The host fills these lists and sets each button's and axis's value directly; in Rewired
        /// the elements come from the hardware, and their values are only read.
        /// </summary>
        public List<Button> Buttons { get; } = new List<Button>();
        public List<Axis> Axes { get; } = new List<Axis>();
    }

    public class Button
    {
        public string name { get; set; }
        public bool value { get; set; }
    }

    public class Axis
    {
        public string name { get; set; }
        public float value { get; set; }
    }

    public class ControllerStatusChangedEventArgs
    {
        public ControllerStatusChangedEventArgs(Controller controller)
        {
            this.controller = controller;
        }

        public Controller controller { get; }
        public string name => controller.name;
        public int controllerId => controller.id;
    }
}
