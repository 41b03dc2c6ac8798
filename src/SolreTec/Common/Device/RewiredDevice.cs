/*
 * Extends CustomDevice with a Rewired Joystick and button flags keyed by name.
 */
using System.Collections.Generic;
using Rewired;

namespace SolreTec.Common.Device
{
    public class RewiredDevice : CustomDevice
    {
        public Joystick Device;
        public Dictionary<string, bool> ButtonStates;
    }
}
