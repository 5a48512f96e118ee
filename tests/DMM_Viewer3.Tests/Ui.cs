// Runs test code on one long-lived STA thread, where all WinForms work of the tests happens.
using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// One UI thread and one global dialog queue: tests must not run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DMM_Viewer3.Tests
{
    public static class Ui
    {
        static readonly BlockingCollection<Action> jobs = new BlockingCollection<Action>();
        static readonly Thread thread = Start();
        static Exception threadException;   // from event handlers Mono calls in its message loop
        static ManualResetEventSlim running;  // set when the last Run's action has ended

        // How long one Run may take before its test fails; later Runs fail at once while it is still stuck.
        public static TimeSpan Timeout = TimeSpan.FromSeconds(60);

        static Thread Start()
        {
            var t = new Thread(() =>
            {
                Application.ThreadException += (s, e) => threadException = threadException ?? e.Exception;
                foreach (var job in jobs.GetConsumingEnumerable()) job();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Name = "UI";
            t.Start();
            return t;
        }

        // Runs action on the UI thread, answering its dialogs (see Dialogs), and rethrows its exception here.
        public static void Run(Action action)
        {
            if (Thread.CurrentThread == thread) { action(); return; }
            if (running != null && !running.IsSet) throw new InvalidOperationException("the UI thread is still stuck in an earlier Ui.Run");
            Exception error = null;
            var done = running = new ManualResetEventSlim();
            jobs.Add(() =>
            {
                threadException = null;
                try { Dialogs.Begin(); action(); Application.DoEvents(); }
                catch (Exception e) { error = e; }
                try { Dialogs.End(); } catch (Exception e) { error = error ?? e; }
                error = error ?? threadException;
                done.Set();
            });
            if (!done.Wait(Timeout)) throw new TimeoutException("Ui.Run did not finish within " + Timeout);
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Run<T>(Func<T> func)
        {
            T result = default(T);
            Run(() => { result = func(); });
            return result;
        }
    }
}
