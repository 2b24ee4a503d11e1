// Stand-in for the phone's page navigation (System.Windows.Navigation, PhoneApplicationFrame and
// PhoneApplicationPage): a page is found by the path of its XAML, navigation takes effect after the
// running handler returns, the page left gets OnNavigatedFrom, and GoBack returns to the page before.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using Phone;

namespace System.Windows.Navigation
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(object content, Uri uri)
        {
            Content = content;
            Uri = uri;
        }

        public object Content { get; }

        public Uri Uri { get; }
    }

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Uri uri, Exception exception)
        {
            Uri = uri;
            Exception = exception;
        }

        public Uri Uri { get; }

        public Exception Exception { get; }

        public bool Handled { get; set; }
    }

    public sealed class NavigationContext
    {
        internal NavigationContext(Uri uri)
        {
            string[] parts = uri.OriginalString.Split(new[] { '?' }, 2);
            QueryString = parts.Length < 2 ? new Dictionary<string, string>()
                : parts[1].Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
                    .ToDictionary(pair => Uri.UnescapeDataString(pair[0]), pair => pair.Length < 2 ? "" : Uri.UnescapeDataString(pair[1]));
        }

        public IDictionary<string, string> QueryString { get; }
    }

    public sealed class NavigationService
    {
        private readonly Microsoft.Phone.Controls.PhoneApplicationFrame frame;

        internal NavigationService(Microsoft.Phone.Controls.PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool Navigate(Uri source)
        {
            return frame.Navigate(source);
        }

        public void GoBack()
        {
            frame.GoBack();
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        public UIElement Content { get; set; }

        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        /// <summary>
        /// Only OnNavigatedFrom is called here; the phone's pages also get OnNavigatingFrom and
        /// OnNavigatedTo, which this stub does not have.
        /// </summary>
        protected internal virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        protected internal virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        private readonly Stack<PhoneApplicationPage> back = new Stack<PhoneApplicationPage>();

        public PhoneApplicationFrame()
        {
            Service = new NavigationService(this);
        }

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>The page on the screen.</summary>
        public object Content { get; private set; }

        public bool CanGoBack
        {
            get { return back.Count > 0; }
        }

        private NavigationService Service { get; }

        /// <summary>Creates the page whose XAML has the path of the URI; takes effect after the running handler.</summary>
        public bool Navigate(Uri source)
        {
            Device.Post(() =>
            {
                var type = XamlReader.PageType(source);
                if (type == null)
                {
                    var failed = new NavigationFailedEventArgs(source, new InvalidOperationException("No XAML page at " + source));
                    NavigationFailed?.Invoke(this, failed);
                    if (!failed.Handled)
                    {
                        throw failed.Exception;
                    }
                    return;
                }
                var page = (PhoneApplicationPage)type.GetConstructor(Type.EmptyTypes)
                    .Invoke(BindingFlags.DoNotWrapExceptions, null, new object[0], null);
                page.NavigationService = Service;
                page.NavigationContext = new NavigationContext(source);
                if (Content != null)
                {
                    Leave(source);
                    back.Push((PhoneApplicationPage)Content);
                }
                Show(page, source);
            });
            return true;
        }

        /// <summary>Returns to the page before; takes effect after the running handler.</summary>
        public void GoBack()
        {
            if (!CanGoBack)
            {
                throw new InvalidOperationException("There is no page to go back to.");
            }
            Device.Post(() =>
            {
                var page = back.Pop();
                // Going back passes a null Uri to OnNavigatedFrom and to Navigated here; the phone
                // passes the URI of the page being returned to.
                Leave(null);
                Show(page, null);
            });
        }

        private void Leave(Uri to)
        {
            ((PhoneApplicationPage)Content).OnNavigatedFrom(new NavigationEventArgs(Content, to));
        }

        private void Show(PhoneApplicationPage page, Uri uri)
        {
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs(page, uri));
            page.RaiseLoaded();
        }
    }
}
