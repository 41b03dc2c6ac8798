// Stand-in for Unity's UnityEngine.Events, which can't be had outside Unity: the delegates and events
// this project uses.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        private UnityAction _listeners;

        public void AddListener(UnityAction call) => _listeners += call;

        public void Invoke() => _listeners?.Invoke();
    }

    public class UnityEvent<T0, T1>
    {
        private UnityAction<T0, T1> _listeners;

        public void AddListener(UnityAction<T0, T1> call) => _listeners += call;

        public void Invoke(T0 arg0, T1 arg1) => _listeners?.Invoke(arg0, arg1);
    }
}
