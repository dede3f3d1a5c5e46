using System.Reflection;

namespace SelroNo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A Func&lt;T&gt; held like WeakAction&lt;T&gt;: Invoke returns its result while the target lives,
    /// default(T) once it is gone.
    /// </summary>
    public class WeakFunc<T>
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<T> func)
        {
            _target = func.Target == null ? null : new WeakReference(func.Target);
            _method = func.Method;
        }

        public T Invoke()
        {
            object target = _target?.Target;
            if (_target != null && target == null)
                return default;
            return ((Func<T>)Delegate.CreateDelegate(typeof(Func<T>), target, _method))();
        }
    }
}
