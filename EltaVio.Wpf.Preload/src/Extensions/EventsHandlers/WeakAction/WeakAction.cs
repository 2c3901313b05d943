using System;

namespace EltaVio.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// An action whose target is held weakly.
    /// </summary>
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter)
        {
            Invoke(parameter);
        }
    }
}
