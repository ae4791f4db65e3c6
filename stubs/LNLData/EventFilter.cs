// Stand-in for the LNLData library's event filter.
using System;
using System.Windows.Forms;

namespace LNLData
{
    /// <summary>
    /// Passes an event on once it has been quiet for a while: FilteredEventRaised is raised once,
    /// on the UI thread, with the last sender and arguments, when HandleOriginalEvent has not been
    /// called for the given number of milliseconds.
    /// </summary>
    public class EventFilter<T>
    {
        private readonly Timer _timer;
        private object _sender;
        private T _arguments;

        public EventFilter(int milliseconds)
        {
            _timer = new Timer { Interval = milliseconds };
            _timer.Tick += delegate
            {
                _timer.Stop();
                FilteredEventRaised?.Invoke(_sender, _arguments);
            };
        }

        public event EventHandler<T> FilteredEventRaised;

        public void HandleOriginalEvent(object sender, T e)
        {
            _sender = sender;
            _arguments = e;
            _timer.Stop();
            _timer.Start();
        }
    }
}
