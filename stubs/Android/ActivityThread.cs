/*
 * Stand-in for Android's main thread: ONE UI thread with a SynchronizationContext on which the
 * activities, all page code, awaited continuations and BeginInvokeOnMainThread run. When its queue
 * runs empty, the text screen is shown again.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Xamarin.Forms.Platform.Android;

namespace Android.App
{
    public sealed class ActivityThread : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        long lastWork = DateTime.UtcNow.Ticks;

        public static new ActivityThread Current { get; private set; }

        public Thread Thread { get; private set; }

        /// <summary>
        /// Starts the UI thread and launches the activity marked MainLauncher = true in the assembly.
        /// </summary>
        public static ActivityThread Start(Assembly app, bool echo)
        {
            var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var thread = new ActivityThread();
            Current = thread;
            Screen.Current = new Screen(thread) { Echo = echo };
            thread.Thread = new Thread(thread.Loop) { IsBackground = true, Name = "main" };
            thread.Thread.Start();
            thread.Post(() => Launch(launcher));
            return thread;
        }

        internal static void Launch(Type activityType)
        {
            ((Activity)Activator.CreateInstance(activityType)).Start();
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var work in queue.GetConsumingEnumerable())
            {
                try
                {
                    work();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("Unhandled exception on the UI thread: " + e);
                }
                Interlocked.Exchange(ref lastWork, DateTime.UtcNow.Ticks);
                if (queue.Count == 0)
                    Screen.Current.OnIdle();
            }
        }

        public bool IsUiThread => Thread.CurrentThread == Thread;

        public void Post(Action work) => queue.Add(work);

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (IsUiThread)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                queue.Add(() =>
                {
                    try { d(state); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public T Invoke<T>(Func<T> work)
        {
            T result = default(T);
            Send(_ => result = work(), null);
            return result;
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Waits until nothing has run on the UI thread for the quiet time.
        /// </summary>
        public void WaitForIdle(int quietMilliseconds)
        {
            while (queue.Count > 0 || DateTime.UtcNow.Ticks - Interlocked.Read(ref lastWork) < TimeSpan.FromMilliseconds(quietMilliseconds).Ticks)
                Thread.Sleep(20);
        }
    }
}
