using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace BelteNia.ExtLib.Transitions
{
    /// <summary>
    /// How far (0..1) a transition has come after a share (0..1) of its time.
    /// </summary>
    public interface ITransitionType
    {
        int Duration { get; }
        double Progress(double TimeShare);
    }

    /// <summary>
    /// Starts slowly, speeds up, and slows down again at the end.
    /// </summary>
    public class TransitionType_EaseInEaseOut : ITransitionType
    {
        public TransitionType_EaseInEaseOut(int Milliseconds)
        {
            Duration = Milliseconds;
        }

        public int Duration { get; private set; }

        public double Progress(double TimeShare)
        {
            return (1 - Math.Cos(Math.PI * TimeShare)) / 2;
        }
    }

    /// <summary>
    /// Moves a numeric property of an object to a new value over time, on the UI thread's timer.
    /// </summary>
    public static class Transition
    {
        public static void run(object Target, string PropertyName, object DestinationValue, ITransitionType Type)
        {
            PropertyInfo prop = Target.GetType().GetProperty(PropertyName);
            double start = Convert.ToDouble(prop.GetValue(Target, null));
            double end = Convert.ToDouble(DestinationValue);
            Stopwatch clock = Stopwatch.StartNew();
            Timer timer = new Timer();
            timer.Interval = 15;
            timer.Tick += delegate
            {
                double share = Type.Duration <= 0 ? 1 : Math.Min(1.0, clock.ElapsedMilliseconds / (double)Type.Duration);
                double value = start + (end - start) * Type.Progress(share);
                prop.SetValue(Target, Convert.ChangeType(Math.Round(value, prop.PropertyType == typeof(int) ? 0 : 6), prop.PropertyType), null);
                if (share >= 1)
                {
                    timer.Stop();
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Waits for the time given while the window messages (and so the transitions) go on.
        /// </summary>
        public static void SysWait(int Milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < Milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
