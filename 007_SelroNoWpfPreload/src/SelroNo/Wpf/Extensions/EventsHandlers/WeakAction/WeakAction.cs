namespace SelroNo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An Action&lt;T&gt; that does not keep its target alive: Execute calls it while the target lives.
    /// </summary>
    public class WeakAction<T> : WeakDelegate<Action<T>>
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter) => GetDelegate()?.Invoke(parameter);
    }
}
