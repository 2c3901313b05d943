using System;
using System.Reflection;

namespace EltaVio.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target weakly, so the holder does not keep the target alive; a static
    /// delegate is held as it is.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly Delegate _staticDelegate;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        protected WeakDelegate(Delegate @delegate)
        {
            if (@delegate.Target == null)
            {
                _staticDelegate = @delegate;
            }
            else
            {
                _target = new WeakReference(@delegate.Target);
                _method = @delegate.Method;
            }
        }

        /// <summary>
        /// Calls the delegate; when its target is gone, nothing is called and the result is null.
        /// </summary>
        protected object Invoke(params object[] arguments)
        {
            if (_staticDelegate != null)
                return _staticDelegate.DynamicInvoke(arguments);
            var target = _target.Target;
            return target == null ? null : _method.Invoke(target, arguments);
        }
    }
}
