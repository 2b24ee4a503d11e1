// Stand-in for Silverlight's System.Windows on the phone: the application, the element base classes,
// routed events and the message box. A phone without a screen: elements keep their state and raise
// their events, nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Interop;
using Phone;

namespace System.Windows
{
    public class Application
    {
        public Application()
        {
            Current = this;
            Device.Restart();
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host { get; } = new SilverlightHost();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        /// <summary>Builds the component from its XAML, embedded in its assembly.</summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlReader.Load(component, resourceLocator);
        }

        internal void RaiseUnhandledException(ApplicationUnhandledExceptionEventArgs e)
        {
            UnhandledException?.Invoke(this, e);
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex)
        {
            ExceptionObject = ex;
        }

        public Exception ExceptionObject { get; }

        public bool Handled { get; set; }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum TextWrapping
    {
        NoWrap,
        Wrap
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class UIElement
    {
        public Visibility Visibility { get; set; }

        public double Opacity { get; set; } = 1;

        public event EventHandler<GestureEventArgs> Tap;

        public event EventHandler<GestureEventArgs> DoubleTap;

        public event RoutedEventHandler GotFocus;

        public event RoutedEventHandler LostFocus;

        public event MouseButtonEventHandler MouseLeftButtonDown;

        internal virtual void OnTap()
        {
            // A tap raises only MouseLeftButtonDown and then Tap here; on the phone a tap also
            // raises MouseLeftButtonUp.
            MouseLeftButtonDown?.Invoke(this, new MouseButtonEventArgs());
            Tap?.Invoke(this, new GestureEventArgs());
        }

        internal void OnDoubleTap()
        {
            DoubleTap?.Invoke(this, new GestureEventArgs());
        }

        internal void Focus(bool got)
        {
            (got ? GotFocus : LostFocus)?.Invoke(this, new RoutedEventArgs());
        }

        internal virtual IEnumerable<Delegate> Handlers()
        {
            return new Delegate[] { Tap, DoubleTap, MouseLeftButtonDown };
        }

        /// <summary>Whether one of the element's handlers is the method of that name.</summary>
        internal bool Handles(string method)
        {
            return Handlers().Where(h => h != null).SelectMany(h => h.GetInvocationList()).Any(h => h.Method.Name == method);
        }
    }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        public object FindName(string name)
        {
            Names.TryGetValue(name, out var found);
            return found;
        }

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        None,
        OK,
        Cancel
    }

    /// <summary>Shows the message (in the log of the screen) and answers OK, as a user tapping OK.</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Device.Show("message box \"" + caption + "\": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}

namespace System.Windows.Interop
{
    public class SilverlightHost
    {
        public Settings Settings { get; } = new Settings();
    }

    public class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
    }

    public class MouseButtonEventArgs : RoutedEventArgs
    {
    }

    public delegate void MouseButtonEventHandler(object sender, MouseButtonEventArgs e);
}
