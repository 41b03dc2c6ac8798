/*
 * One input source: it gets a callback for device changes, is then polled for devices and events,
 * and is finally disposed.
 */
using System;
using System.Collections.Generic;
using SolreTec.Common.Device;
using UnityEngine;
using UnityEngine.Events;

namespace ZalmeNo.Utils
{
    public interface IMultiDeviceModule : IDisposable
    {
        void InitInputState(GameObject go, UnityAction updateDevices);
        List<ICustomDevice> UpdateDeviceList();
        List<DeviceInputEvent> UpdateInput();
    }
}
