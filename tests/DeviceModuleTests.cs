using System;
using System.Linq;
using RavingBots.MultiInput;
using Rewired;
using SolreTec.Common.Device;
using UnityEngine;
using Xunit;

// The stand-ins keep the machine's devices in static state, as the real libraries do.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DeviceModuleTests : IDisposable
{
    private readonly GameObject _host = new GameObject();
    private int _refreshes;

    public void Dispose()
    {
        UnityEngine.Object.Destroy(_host);
        ReInput.Disconnect(7);
        ReInput.Disconnect(8);
        new[] { 1, 2, 3, 4, 5 }.ToList().ForEach(id => InputState.Detach(id));
    }

    /// <summary>
    /// Each pad carries one axis, so the test can show that moving an axis gives no event.
    /// </summary>
    private static Joystick Joystick(int id, params string[] buttons)
    {
        var joystick = new Joystick { id = id, name = $"Pad {id}" };
        joystick.Buttons.AddRange(buttons.Select(b => new Button { name = b }));
        joystick.Axes.Add(new Axis { name = "Axis 0" });
        return joystick;
    }

    [Fact]
    public void JoystickModuleFollowsRewiredAndTurnsMappedButtonsIntoEvents()
    {
        // Joystick 7 is connected before the module starts and joystick 8 after; both must be
        // listed.
        ReInput.Connect(Joystick(7, "Button 0"));
        var module = new JoystickRewiredModule();
        module.InitInputState(_host, () => _refreshes++);
        var joystick = Joystick(8, "Button 2", "Button 5", "B");
        ReInput.Connect(joystick);

        var devices = module.UpdateDeviceList();
        Assert.Equal(new long[] { 7, 8 }, devices.Select(d => d.Id));
        Assert.Equal(joystick.deviceInstanceGuid.ToString(), devices[1].Location);
        Assert.All(devices, d => Assert.Equal(EDeviceType.Joystick, d.DeviceType));
        // With nothing pressed, the joystick module returns an empty result, where the mouse
        // module returns null.
        Assert.Empty(module.UpdateInput());

        joystick.Buttons[0].value = true;
        joystick.Axes[0].value = 1f;
        // Only changes are reported: "Button 2" going down gives FirstButton Down, the axis move
        // gives nothing, and the next poll gives nothing.
        var down = Assert.Single(module.UpdateInput());
        Assert.Equal((8, ECustomInputCode.FirstButton, EButtonMode.Down), (down.DeviceId, down.CustomInputCode, down.Mode));
        Assert.Empty(module.UpdateInput());

        joystick.Buttons[0].value = false;
        joystick.Buttons[1].value = true;
        // Releasing "Button 2" gives FirstButton Up, and pressing "Button 5" adds no event.
        var up = Assert.Single(module.UpdateInput());
        Assert.Equal((ECustomInputCode.FirstButton, EButtonMode.Up), (up.CustomInputCode, up.Mode));

        joystick.Buttons[2].value = true;
        // The button named "B" maps to SecondButton.
        Assert.Equal(ECustomInputCode.SecondButton, Assert.Single(module.UpdateInput()).CustomInputCode);

        var refreshes = _refreshes;
        // Disconnecting drops the pad from the list and calls the refresh callback at least once.
        ReInput.Disconnect(8);
        Assert.Equal(new long[] { 7 }, module.UpdateDeviceList().Select(d => d.Id));
        Assert.True(_refreshes > refreshes);

        // After Dispose, the module ignores new connections.
        module.Dispose();
        ReInput.Connect(joystick);
        Assert.Single(module.UpdateDeviceList());
    }

    [Fact]
    public void MouseModuleListsUsableMiceAndReportsTheFirstClick()
    {
        InputState.Attach(1, "Mouse A", "usb\\1", InputStateExt.MouseAxes);
        InputState.Attach(2, "Mouse B", "usb\\2", InputStateExt.MouseAxes);
        InputState.Attach(3, "Terminal Server Mouse Driver", "usb\\3", InputStateExt.MouseAxes);
        // Mouse 3 (the terminal-server name), mouse 4 (the rdp location) and keyboard 5 must be
        // left out; each listed mouse gets 1000000 added to its id.
        InputState.Attach(4, "Remote", @"root\rdp_mou\0000", InputStateExt.MouseAxes);
        InputState.Attach(5, "Keyboard", "usb\\5", InputStateExt.KeyboardAxes);
        var module = new MouseRavingBotsModule();
        module.InitInputState(_host, () => _refreshes++);

        var devices = module.UpdateDeviceList();
        Assert.Equal(new long[] { 1000001, 1000002 }, devices.Select(d => d.Id));
        Assert.All(devices, d => Assert.Equal(EDeviceType.Mouse, d.DeviceType));

        GameObject.RunFrame(0.1f);
        // The first frame brings exactly one refresh call.
        Assert.Equal(1, _refreshes);
        // With no click, UpdateInput gives null, not an empty list.
        Assert.Null(module.UpdateInput());

        InputState.Press(2, InputCode.MouseButton0, true);
        GameObject.RunFrame(0.1f);
        var down = Assert.Single(module.UpdateInput());
        Assert.Equal((1000002, ECustomInputCode.FirstButton, EButtonMode.Down), (down.DeviceId, down.CustomInputCode, down.Mode));

        InputState.Press(2, InputCode.MouseButton0, false);
        GameObject.RunFrame(0.1f);
        var up = Assert.Single(module.UpdateInput());
        Assert.Equal((1000002, ECustomInputCode.FirstButton, EButtonMode.Up), (up.DeviceId, up.CustomInputCode, up.Mode));

        // Once the up has been reported, the next frame gives null again.
        GameObject.RunFrame(0.1f);
        Assert.Null(module.UpdateInput());

        // Detaching calls the refresh callback at once, without a frame.
        InputState.Detach(1);
        Assert.Equal(2, _refreshes);
        Assert.Equal(new long[] { 1000002 }, module.UpdateDeviceList().Select(d => d.Id));
    }

    [Fact]
    public void InputEventTextNamesDeviceCodeAndMode()
    {
        // The text puts the id in brackets, then the code and mode as name=value.
        var inputEvent = new DeviceInputEvent { DeviceId = 1000002, CustomInputCode = ECustomInputCode.ScrollMoveDown, Mode = EButtonMode.Up };
        Assert.Equal("INPUT [1000002]: ScrollMoveDown=Up", inputEvent.ToString());
    }
}
