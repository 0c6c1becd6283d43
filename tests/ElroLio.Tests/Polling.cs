using System;
using System.Threading;

namespace ElroLio.Tests
{
    internal static class Polling
    {
        // Polls until `found` gives a value (a window between handles may throw InvalidOperationException meanwhile).
        internal static T Wait<T>(Func<T> found, int seconds = 60) where T : class
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
            {
                T t = null;
                try { t = found(); } catch (InvalidOperationException) { }
                if (t != null) return t;
            }
            throw new TimeoutException();
        }
    }
}
