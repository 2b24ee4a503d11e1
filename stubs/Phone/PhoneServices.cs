// Stand-in for the phone's services that the app calls: the application lifetime's event arguments,
// the launchers (e-mail, marketplace), the marketplace licence and the ad control. A launcher opens
// nothing here; the screen's log shows what would open. The licence answers trial (unpaid), always:
// only a test's own call may set it paid. The ad control shows no ads.
using System.Windows;
using Phone;

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : System.EventArgs
    {
    }

    public class ActivatedEventArgs : System.EventArgs
    {
    }

    public class DeactivatedEventArgs : System.EventArgs
    {
    }

    public class ClosingEventArgs : System.EventArgs
    {
    }
}

namespace Microsoft.Phone.Tasks
{
    public sealed class EmailComposeTask
    {
        public string To { get; set; }

        public void Show()
        {
            Device.Show("e-mail to " + To);
        }
    }

    public sealed class MarketplaceDetailTask
    {
        public void Show()
        {
            Device.Show("marketplace: this app's details");
        }
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show()
        {
            Device.Show("marketplace: review this app");
        }
    }
}

namespace Microsoft.Phone.Marketplace
{
    public sealed class LicenseInformation
    {
        public bool IsTrial()
        {
            return !Device.Paid;
        }
    }
}

namespace Microsoft.Advertising.Mobile.UI
{
    public class AdControl : FrameworkElement
    {
    }
}
