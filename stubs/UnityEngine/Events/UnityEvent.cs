// Stand-in for UnityEngine.Events (Unity engine): the UnityAction delegates and the one-argument UnityEvent listener list.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    /// <summary>
    /// The listeners, kept as one combined delegate: Invoke runs a snapshot (listeners may add more while it runs), and
    /// a copy made by Instantiate starts with none, as listeners added at run time are not copied.
    /// </summary>
    public abstract class UnityEvent<T0>
    {
        UnityAction<T0> calls;

        public void AddListener(UnityAction<T0> call) { calls += call; }
        public void Invoke(T0 arg0) { calls?.Invoke(arg0); }
    }
}
