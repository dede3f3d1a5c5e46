namespace SelroNo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A Func&lt;T&gt; that does not keep its target alive: Invoke returns its result while the
    /// target lives, default(T) once it is gone.
    /// </summary>
    public class WeakFunc<T> : WeakDelegate<Func<T>>
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        public T Invoke()
        {
            Func<T> func = GetDelegate();
            return func == null ? default : func();
        }
    }
}
