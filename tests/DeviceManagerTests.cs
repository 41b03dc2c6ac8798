using System;
using System.Collections.Generic;
using System.Linq;
using RavingBots.MultiInput;
using Rewired;
using SolreTec.Common.Device;
using UnityEngine;
using Xunit;
using ZalmeNo;
using ZalmeNo.Custom.Rad;
using ZalmeNo.Game;

public class DeviceManagerTests : IDisposable
{
    private readonly GameObject _host = new GameObject();
    private readonly List<string> _received = new List<string>();

    public void Dispose()
    {
        UnityEngine.Object.Destroy(_host);
        ReInput.Disconnect(7);
        new[] { 1, 2, 3, 4, 5 }.ToList().ForEach(id => InputState.Detach(id));
        Settings.Model.SetBool("DeviceAvailable", true);
    }

    /// <summary>
    /// For MultiDeviceManager a mouse is seated as 1000000 plus its id, and for MouseDeviceManager
    /// by its raw id, as the listings show.
    /// </summary>
    private void Seat(ADeviceManager manager, long deviceId)
    {
        var seat = new APlayerDevice { DeviceId = deviceId };
        seat.InputReceived.AddListener((code, down) => _received.Add($"{deviceId} {code} {down}"));
        manager.Players.Add(seat);
    }

    private static void Frames(int count)
    {
        for (var i = 0; i < count; i++)
        {
            GameObject.RunFrame(0.1f);
        }
    }

    /// <summary>
    /// A press shows only on the frame after Press, so the down lands in the first frame and the up
    /// in the second.
    /// </summary>
    private static void Click(int id, InputCode code)
    {
        InputState.Press(id, code, true);
        Frames(1);
        InputState.Press(id, code, false);
        Frames(1);
    }

    [Fact]
    public void MultiDeviceManagerRoutesJoystickAndMouseInputToTheirSeats()
    {
        var joystick = new Joystick { id = 7, name = "Pad" };
        joystick.Buttons.Add(new Button { name = "Button 1" });
        ReInput.Connect(joystick);
        InputState.Attach(1, "Mouse A", "usb\\1", InputStateExt.MouseAxes);
        InputState.Attach(2, "Mouse B", "usb\\2", InputStateExt.MouseAxes);
        var manager = _host.AddComponent<MultiDeviceManager>();
        Seat(manager, 7);
        Seat(manager, 1000001);
        Frames(1);
        Assert.Equal(new long[] { 1000001, 1000002, 7 }, manager.Devices.Select(d => d.Id));

        // In the same frame, mouse 1's MouseButton1 arrives as SecondButton before the joystick's
        // held button arrives as FirstButton; mouse 2 has no seat, so its click is not logged.
        joystick.Buttons[0].value = true;
        Click(1, InputCode.MouseButton1);
        Click(2, InputCode.MouseButton0);
        joystick.Buttons[0].value = false;
        Frames(1);
        Assert.Equal(new[] { "1000001 SecondButton True", "7 FirstButton True", "1000001 SecondButton False", "7 FirstButton False" }, _received);

        // The joystick leaves the list at once, with no frame run.
        ReInput.Disconnect(7);
        Assert.Equal(new long[] { 1000001, 1000002 }, manager.Devices.Select(d => d.Id));

        // Once the manager is destroyed, its list no longer follows new connections.
        UnityEngine.Object.Destroy(manager);
        ReInput.Connect(joystick);
        Assert.Equal(2, manager.Devices.Count);
    }

    [Fact]
    public void MouseDeviceManagerSendsMouseAndGamepadInputOnceReady()
    {
        InputState.Attach(1, "Mouse A", "usb\\1", InputStateExt.MouseAxes);
        InputState.Attach(2, "Terminal Server Mouse Driver", "usb\\2", InputStateExt.MouseAxes);
        InputState.Attach(3, "Gamepad", "usb\\3", InputStateExt.GamepadAxes);
        InputState.Attach(4, "Keyboard", "usb\\4", InputStateExt.KeyboardAxes);
        var manager = _host.AddComponent<MouseDeviceManager>();
        Assert.False(Cursor.visible);
        Seat(manager, 1);
        Seat(manager, 3);

        // A press on the first frame, before any device is listed, is lost.
        InputState.Press(1, InputCode.MouseButton0, true);
        Frames(1);
        Assert.Empty(manager.Devices);
        Assert.Empty(_received);

        Frames(1);
        // The terminal-server mouse and the keyboard are left out, and the gamepad counts as a
        // Joystick.
        Assert.Equal(new long[] { 1, 3 }, manager.Devices.Select(d => d.Id));
        Assert.Equal(new[] { EDeviceType.Mouse, EDeviceType.Joystick }, manager.Devices.Select(d => d.DeviceType));
        Click(1, InputCode.MouseButton0);
        Click(3, (InputCode)300020);
        // A scroll gives both its down and its up in one frame.
        InputState.Press(1, InputCode.MouseScrollMoveDown, true);
        Frames(1);
        Assert.Equal(new[] { "1 FirstButton True", "1 FirstButton False", "3 SecondButton True", "3 SecondButton False", "1 ScrollMoveDown True", "1 ScrollMoveDown False" }, _received);

        _received.Clear();
        InputState.Attach(5, "Mouse C", "usb\\5", InputStateExt.MouseAxes);
        Click(5, InputCode.MouseButton0);
        // With DeviceAvailable off, mouse 1's click reaches no seat; mouse 5's click had no seat
        // to reach.
        Settings.Model.SetBool("DeviceAvailable", false);
        Click(1, InputCode.MouseButton0);
        Assert.Empty(_received);

        var devices = manager.Devices;
        // The event rebuilds the list as a new object, which now holds mouse 5.
        Model.EventManager.Invoke("OnUpdateDevicesList");
        Assert.NotSame(devices, manager.Devices);
        Assert.Equal(new long[] { 1, 3, 5 }, manager.Devices.Select(d => d.Id));
    }
}
