// Stand-in for Silverlight's controls, shapes, storyboards and DispatcherTimer on the phone: each keeps
// its state and raises its events; a storyboard's animation is not played (there is no screen), its
// beginning is logged; a timer ticks by the phone's clock.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Phone;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        public bool IsEnabled { get; set; } = true;
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal override void OnTap()
        {
            if (IsEnabled)
            {
                Click?.Invoke(this, new RoutedEventArgs());
            }
        }

        internal override IEnumerable<Delegate> Handlers()
        {
            return base.Handlers().Append(Click);
        }
    }

    public class CheckBox : ContentControl
    {
        private bool? isChecked = false;

        public event RoutedEventHandler Checked;

        public event RoutedEventHandler Unchecked;

        /// <summary>Raises Checked or Unchecked whenever it changes, also when code sets it.</summary>
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                // Setting null raises Unchecked here; Silverlight's CheckBox raises Indeterminate
                // for null.
                if (isChecked != value)
                {
                    isChecked = value;
                    (value == true ? Checked : Unchecked)?.Invoke(this, new RoutedEventArgs());
                }
            }
        }

        internal override void OnTap()
        {
            if (IsEnabled)
            {
                IsChecked = IsChecked != true;
            }
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";

        public TextWrapping TextWrapping { get; set; }
    }

    public class TextChangedEventArgs : RoutedEventArgs
    {
    }

    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class TextBox : Control
    {
        private string text = "";

        /// <summary>Raised after the running handler, as Silverlight raises it (asynchronously).</summary>
        public event TextChangedEventHandler TextChanged;

        public string Text
        {
            get { return text; }
            set
            {
                var changed = TextChanged;
                if (text != value && changed != null)
                {
                    Device.Post(() => changed(this, new TextChangedEventArgs()));
                }
                text = value;
            }
        }

        internal void Type(string typed)
        {
            Focus(true);
            Text = typed;
            Focus(false);
        }
    }

    public class ListBox : Control
    {
        private int selectedIndex = -1;

        public ListBox()
        {
            Items.CollectionChanged += (sender, e) =>
            {
                // Only a Reset clears the selection; after a Remove the index stays, so
                // SelectedItem may be another item or out of range, where Silverlight's ListBox
                // clears the selection when its selected item is removed.
                if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    selectedIndex = -1;
                }
            };
        }

        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();

        public int SelectedIndex
        {
            get { return selectedIndex; }
            // Sets the index and raises nothing; this stub has no SelectionChanged, which
            // Silverlight's ListBox raises on each change.
            set { selectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : Items[selectedIndex]; }
        }

        public object SelectedValue
        {
            get { return SelectedItem; }
        }
    }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
    }
}

namespace System.Windows.Shapes
{
    public class Shape : FrameworkElement
    {
    }

    public class Rectangle : Shape
    {
    }

    public class Ellipse : Shape
    {
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
        public string Name { get; set; }

        /// <summary>Nothing is drawn; the screen's log shows that it began.</summary>
        public void Begin()
        {
            Device.Show("storyboard " + Name);
        }
    }
}

namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        internal TimeSpan Due;

        public TimeSpan Interval { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            Due = Device.Clock + Interval;
            if (!Device.Timers.Contains(this))
            {
                Device.Timers.Add(this);
            }
        }

        public void Stop()
        {
            Device.Timers.Remove(this);
        }

        internal void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }
    }
}
