// The phone's part: starts the app as the phone does (creates App and navigates its RootFrame to the
// start page), then takes one command a line from standard input and prints the screen after each.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Phone;
using Teacher;

// App is made on the UI thread through Device.Invoke, which returns only when that thread is idle,
// so app is set before Print.
App app = null;
Device.Invoke(() =>
{
    app = new App();
    app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
});
Print();
string line;
while (Device.Closed == null && (line = Console.ReadLine()) != null)
{
    // At most three parts, so the text keeps its spaces: "type txtImie two words" gives the text
    // "two words".
    string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    string name = words.ElementAtOrDefault(1);
    // True by default so back, wait and go, which report nothing, still reprint the screen.
    bool done = true;
    switch (words.FirstOrDefault())
    {
        case "tap" when name != null:
            done = Device.Tap(name);
            break;
        case "doubletap" when name != null:
            done = Device.DoubleTap(name);
            break;
        case "type" when name != null:
            done = Device.Type(name, words.ElementAtOrDefault(2) ?? "");
            break;
        // Device.Select accepts -1, which clears the selection, up to one less than the item
        // count.
        case "select" when name != null && int.TryParse(words.ElementAtOrDefault(2), out int index):
            done = Device.Select(name, index);
            break;
        case "back":
            Device.Back();
            break;
        // Invariant culture: "1.5" is always one and a half seconds.
        case "wait" when double.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds):
            Device.Wait(TimeSpan.FromSeconds(seconds));
            break;
        case "go" when Uri.TryCreate(name, UriKind.Relative, out Uri uri):
            Device.Invoke(() => app.RootFrame.Navigate(uri));
            break;
        // A blank line prints neither the help nor the screen.
        case null:
            continue;
        default:
            done = false;
            break;
    }
    if (!done)
    {
        Console.WriteLine("? " + line + "  (commands: tap NAME, doubletap NAME, type NAME TEXT, select NAME INDEX, back, wait SECONDS, go URI;"
            + " NAME is an element on this page)");
        continue;
    }
    Print();
}

static void Print()
{
    Device.Invoke(() =>
    {
        Console.WriteLine("== " + Device.Page?.GetType().Name);
        // Skip(1) drops the page itself, which Elements yields first; unnamed elements are
        // skipped.
        foreach (var element in Device.Elements(Device.Page).Skip(1).Where(e => e.Name != null))
        {
            string shown = Describe(element);
            // Hidden elements appear only when Describe gives text, so a hidden empty TextBlock is
            // left out.
            if (element.Visibility == Visibility.Visible)
            {
                Console.WriteLine("  " + element.Name + shown);
            }
            else if (shown != "")
            {
                Console.WriteLine("  " + element.Name + " (hidden)" + shown);
            }
        }
        Device.Happened.ForEach(what => Console.WriteLine("  * " + what));
        Device.Happened.Clear();
    });
    if (Device.Closed != null)
    {
        Console.WriteLine("the app closed: " + Device.Closed);
    }
}

static string Describe(FrameworkElement element)
{
    switch (element)
    {
        case TextBlock text:
            return text.Text == "" ? "" : ": \"" + text.Text + "\"";
        case TextBox box:
            return ": [" + box.Text + "]";
        case CheckBox check:
            // IsChecked is nullable; null shows as unchecked "[ ]".
            return (check.IsChecked == true ? " [x]" : " [ ]") + (check.Content == null ? "" : " " + check.Content);
        case Button button:
            return (button.Content == null ? "" : " (" + button.Content + ")") + (button.IsEnabled ? "" : " disabled");
        case ListBox list:
            // Two items a and b with SelectedIndex 1 print ": 2 items", then "      0 a" and "
            // > 1 b" on their own lines.
            return ": " + list.Items.Count + " items" + string.Concat(list.Items.Select((item, i) =>
                Environment.NewLine + (i == list.SelectedIndex ? "    > " : "      ") + i + " " + item));
        default:
            return "";
    }
}
