using System.Collections.Generic;
using UnityEngine.Events;

namespace ZalmeNo
{
    // The game's events by name: firing a name runs the actions added for it.
    public class EventManager
    {
        private readonly Dictionary<string, UnityAction> _actions = new Dictionary<string, UnityAction>();

        public void AddAction(string name, UnityAction action)
        {
            _actions[name] = _actions.GetValueOrDefault(name) + action;
        }

        public void RemoveAction(string name, UnityAction action)
        {
            _actions[name] = _actions.GetValueOrDefault(name) - action;
        }

        public void Invoke(string name)
        {
            _actions.GetValueOrDefault(name)?.Invoke();
        }
    }
}
