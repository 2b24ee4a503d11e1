// Stand-in for the phone itself, which does not exist here: its one UI thread with the
// SynchronizationContext that page code, BackgroundWorker and the WCF client post to, the clock that
// drives DispatcherTimer, a finger's taps and typing, the hardware back key, and a log of what the
// screen shows besides its elements (storyboards begun, message boxes, launchers).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Phone.Controls;

namespace Phone
{
    public static class Device
    {
        private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private static readonly object idle = new object();
        private static int pending;
        internal static readonly List<DispatcherTimer> Timers = new List<DispatcherTimer>();
        internal static bool Paid;

        /// <summary>What the screen showed besides its elements, in order.</summary>
        public static List<string> Happened { get; } = new List<string>();

        /// <summary>Why the app closed; null while it runs.</summary>
        public static string Closed { get; private set; }

        /// <summary>The phone's clock: how far it has run.</summary>
        public static TimeSpan Clock { get; private set; }

        static Device()
        {
            new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new UiContext());
                foreach (var action in queue.GetConsumingEnumerable())
                {
                    Run(action);
                    Done();
                }
            }) { IsBackground = true, Name = "UI" }.Start();
        }

        /// <summary>The page on the screen.</summary>
        public static PhoneApplicationPage Page
        {
            get { return (Application.Current?.RootVisual as PhoneApplicationFrame)?.Content as PhoneApplicationPage; }
        }

        /// <summary>The element and those inside it, in the order of the XAML.</summary>
        public static IEnumerable<FrameworkElement> Elements(FrameworkElement element)
        {
            var inside = element is Panel panel ? panel.Children.OfType<FrameworkElement>()
                : new[] { (element as PhoneApplicationPage)?.Content }.OfType<FrameworkElement>();
            return new[] { element }.Concat(inside.SelectMany(Elements));
        }

        /// <summary>Runs the action on the UI thread and waits until the phone is idle: nothing queued and
        /// no asynchronous operation (a web service call, a BackgroundWorker) left to complete.</summary>
        public static void Invoke(Action action)
        {
            Post(action);
            lock (idle)
            {
                while (pending > 0)
                {
                    Monitor.Wait(idle);
                }
            }
        }

        /// <summary>Lets the clock run on: each started DispatcherTimer ticks once per Interval.</summary>
        public static void Wait(TimeSpan span)
        {
            // The clock is this stub's own: no real time passes, and started timers tick in order
            // of their Due time up to end, unlike a DispatcherTimer on a phone, which ticks on the
            // wall clock.
            TimeSpan end = Clock + span;
            bool ticked = true;
            while (ticked)
            {
                Invoke(() =>
                {
                    var next = Timers.Where(t => t.Interval > TimeSpan.Zero && t.Due <= end).OrderBy(t => t.Due).FirstOrDefault();
                    ticked = next != null;
                    if (ticked)
                    {
                        Clock = next.Due;
                        next.Due += next.Interval;
                        next.RaiseTick();
                    }
                });
            }
            Clock = end;
        }

        /// <summary>A finger's tap on the named element (on an unnamed one: its handler's name).</summary>
        public static bool Tap(string name)
        {
            return Do<FrameworkElement>(name, element => element.OnTap());
        }

        public static bool DoubleTap(string name)
        {
            return Do<FrameworkElement>(name, element => element.OnDoubleTap());
        }

        /// <summary>Focuses the text box, gives it the new text and leaves it.</summary>
        public static bool Type(string name, string text)
        {
            return Do<TextBox>(name, box => box.Type(text));
        }

        public static bool Select(string name, int index)
        {
            return Do<ListBox>(name, list =>
            {
                if (index < -1 || index >= list.Items.Count)
                {
                    return false;
                }
                list.SelectedIndex = index;
                return true;
            });
        }

        /// <summary>The hardware back key.</summary>
        public static void Back()
        {
            Invoke(() =>
            {
                var args = new CancelEventArgs();
                Page.OnBackKeyPress(args);
                var frame = (PhoneApplicationFrame)Application.Current.RootVisual;
                if (args.Cancel)
                {
                    return;
                }
                if (frame.CanGoBack)
                {
                    frame.GoBack();
                }
                else
                {
                    Close("back from the first page");
                }
            });
        }

        internal static void Show(string what)
        {
            Happened.Add(what);
        }

        internal static void Post(Action action)
        {
            lock (idle)
            {
                pending++;
            }
            queue.Add(action);
        }

        internal static void Restart()
        {
            Closed = null;
            Timers.Clear();
            Happened.Clear();
        }

        internal static void Close(string why)
        {
            Closed = why;
            Timers.Clear();
        }

        private static bool Do<T>(string name, Func<T, bool> action) where T : FrameworkElement
        {
            bool done = false;
            Invoke(() =>
            {
                var elements = Elements(Page).ToList();
                var element = elements.FirstOrDefault(e => e.Name == name) ?? elements.FirstOrDefault(e => e.Name == null && e.Handles(name));
                done = element is T found && action(found);
            });
            return done;
        }

        private static bool Do<T>(string name, Action<T> action) where T : FrameworkElement
        {
            return Do<T>(name, element =>
            {
                action(element);
                return true;
            });
        }

        private static void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                var args = new ApplicationUnhandledExceptionEventArgs(e);
                Application.Current?.RaiseUnhandledException(args);
                if (!args.Handled)
                {
                    Close(e.GetType().Name + ": " + e.Message);
                }
            }
        }

        private static void Done()
        {
            lock (idle)
            {
                if (--pending == 0)
                {
                    Monitor.PulseAll(idle);
                }
            }
        }

        private sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                Device.Post(() => d(state));
            }

            public override void OperationStarted()
            {
                lock (idle)
                {
                    pending++;
                }
            }

            public override void OperationCompleted()
            {
                Done();
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
