/*
 * Runs a device manager outside the game and drives it from commands read one per line on stdin.
 * The argument picks MouseDeviceManager or MultiDeviceManager on a new GameObject. The commands
 * register mice, gamepads, keyboards and joysticks through InputState or ReInput, bind player
 * seats whose input is printed, press and release inputs, advance time in 0.1 s frames, and list
 * the manager's devices. A command that fails with a format, argument or index error prints
 * "error:" and reading goes on.
 */
using System;
using System.Globalization;
using System.Linq;
using RavingBots.MultiInput;
using Rewired;
using SolreTec.Common.Device;
using UnityEngine;
using ZalmeNo.Custom.Rad;
using ZalmeNo.Game;

// Does Unity's part for the device code: a GameObject with the manager named by the argument, devices,
// player seats and frames driven by the commands read on stdin (see README.md).
if (args.Length != 1 || (args[0] != "mouse" && args[0] != "multi"))
{
    Console.Error.WriteLine("usage: DeviceHost mouse|multi < commands");
    return 1;
}

var host = new GameObject();
// AddComponent calls Awake at once, so a MultiDeviceManager initialises its modules here, before
// any command is read.
ADeviceManager manager = args[0] == "mouse" ? host.AddComponent<MouseDeviceManager>() : host.AddComponent<MultiDeviceManager>();

string line;
while ((line = Console.ReadLine()) != null)
{
    // RemoveEmptyEntries lets repeated spaces through, and a blank line gives zero words and is
    // skipped.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    try
    {
        // Each call parses words[1] again; a missing word throws IndexOutOfRangeException and a
        // non-number FormatException, and both are caught below.
        int Id() => int.Parse(words[1]);
        // Joins the words from the third on, so "press 3 Button 0" gives "Button 0" and names with
        // spaces still match.
        var rest = string.Join(' ', words.Skip(2));
        switch (words[0])
        {
            case "mouse":
                InputState.Attach(Id(), words[2], words.Length > 3 ? words[3] : "", InputStateExt.MouseAxes);
                break;
            case "gamepad":
                InputState.Attach(Id(), words[2], "", InputStateExt.GamepadAxes);
                break;
            case "keyboard":
                InputState.Attach(Id(), words[2], "", InputStateExt.KeyboardAxes);
                break;
            case "joystick":
                // The four buttons are named "Button 0" to "Button 3", the names press and release
                // look up.
                var joystick = new Joystick { id = Id(), name = words[2], hardwareIdentifier = words[2] };
                joystick.Buttons.AddRange(Enumerable.Range(0, 4).Select(b => new Button { name = $"Button {b}" }));
                ReInput.Connect(joystick);
                break;
            case "detach":
                // InputState is tried first and ReInput second, so this is an error only when
                // neither knows the id.
                if (!InputState.Detach(Id()) && !ReInput.Disconnect(Id()))
                {
                    throw new ArgumentException($"no device {Id()}");
                }
                break;
            case "player":
                var place = Id();
                // The seat is matched by DeviceId from words[2]; place is only the label the
                // listener prints.
                var seat = new APlayerDevice { DeviceId = long.Parse(words[2]) };
                seat.InputReceived.AddListener((code, down) => Console.WriteLine($"player {place}: {code} {(down ? "Down" : "Up")}"));
                manager.Players.Add(seat);
                break;
            case "press":
            case "release":
                var down = words[0] == "press";
                if (Enum.TryParse(rest, out InputCode code))
                {
                    InputState.Press(Id(), code, down);
                }
                else
                {
                    // An unknown joystick or button name both end in the ArgumentException.
                    var button = ReInput.controllers.Joysticks.Find(j => j.id == Id())?.Buttons.Find(b => b.name == rest)
                        ?? throw new ArgumentException($"no joystick {Id()} with button {rest}");
                    button.value = down;
                }
                break;
            case "wait":
                // Seconds become 0.1 s frames, so "wait 1" runs 10 frames, and a negative time
                // runs none.
                var frames = (int)Math.Round(double.Parse(words[1], CultureInfo.InvariantCulture) / 0.1);
                for (var i = 0; i < frames; i++)
                {
                    GameObject.RunFrame(0.1f);
                }
                break;
            case "devices":
                manager.Devices.ForEach(d => Console.WriteLine($"{d.Id} {d.Name} {d.Location}"));
                break;
            default:
                throw new ArgumentException($"unknown command {words[0]}");
        }
    }
    catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
    {
        Console.WriteLine($"error: {e.Message}");
    }
}
// Destroying the host sends OnDestroy to each component, which lets the manager release what it
// holds.
UnityEngine.Object.Destroy(host);
return 0;
