using System.Reflection;

namespace SelroNo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An Action&lt;T&gt; that does not keep its target alive: it holds the target weakly and the
    /// method; Execute calls it while the target lives (a static method always). A lambda's
    /// closure is held weakly too, so give it a method of an object that lives elsewhere.
    /// </summary>
    public class WeakAction<T>
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakAction(Action<T> action)
        {
            _target = action.Target == null ? null : new WeakReference(action.Target);
            _method = action.Method;
        }

        public void Execute(T parameter)
        {
            object target = _target?.Target;
            if (_target == null || target != null)
                ((Action<T>)Delegate.CreateDelegate(typeof(Action<T>), target, _method))(parameter);
        }
    }
}
