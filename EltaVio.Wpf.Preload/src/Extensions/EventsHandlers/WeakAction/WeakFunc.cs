using System;

namespace EltaVio.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// A function whose target is held weakly; once the target is gone it gives default(T).
    /// </summary>
    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        public T Execute()
        {
            return Invoke() is T result ? result : default;
        }
    }
}
