using System.Reflection;

namespace SelroNo.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate without keeping its target alive: the target weakly, and the method. A
    /// lambda's closure is held weakly too, so give it a method of an object that lives elsewhere.
    /// </summary>
    public abstract class WeakDelegate<TDelegate> where TDelegate : Delegate
    {
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(TDelegate method)
        {
            _target = method.Target == null ? null : new WeakReference(method.Target);
            _method = method.Method;
        }

        /// <summary>
        /// The delegate while its target lives (a static method always); null once the target is gone.
        /// </summary>
        protected TDelegate GetDelegate()
        {
            object target = _target?.Target;
            if (_target != null && target == null)
                return null;
            return (TDelegate)Delegate.CreateDelegate(typeof(TDelegate), target, _method);
        }
    }
}
