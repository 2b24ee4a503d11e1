/*
 * Test helpers that drive the app by element name through the static Device: wiping isolated
 * storage, starting the app on the main page, tapping, typing and selecting, then reading texts
 * and list items back from the current page. Every action asserts that it found its element, and
 * Start and Tap also assert that Device.Closed is null, so a test fails at the step that set it.
 * Happened drains the Device.Happened log, so each check sees only what happened after the
 * previous call. Settings are read and written straight in isolated storage, and Words reads the
 * database through DataAccess rather than the screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Phone;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teacher.Tests
{
    /// <summary>The app on the phone stand-in, started as the example starts it.</summary>
    internal static class TheApp
    {
        public const string MainPage = "/MainPage.xaml";

        /// <summary>A fresh phone: empty isolated storage, trial licence, the app started.</summary>
        public static App Fresh()
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                // Removing the whole store drops the database and setting files left by an earlier
                // test, so each test starts from the same seeded state.
                store.Remove();
            }
            Device.Paid = false;
            return Start();
        }

        /// <summary>Starts the app again on the same isolated storage.</summary>
        public static App Start()
        {
            App app = null;
            // app is assigned inside the delegate, so it is only set once Invoke has run it.
            Device.Invoke(() =>
            {
                app = new App();
                app.RootFrame.Navigate(new Uri(MainPage, UriKind.Relative));
            });
            Assert.Null(Device.Closed);
            return app;
        }

        public static void Go(this App app, string uri)
        {
            Device.Invoke(() => app.RootFrame.Navigate(new Uri(uri, UriKind.Relative)));
        }

        public static void Tap(params string[] names)
        {
            foreach (string name in names)
            {
                // Device.Page may be null here, in which case the message ends in "on " with no
                // page name.
                Assert.True(Device.Tap(name), "no element " + name + " on " + Device.Page?.GetType().Name);
            }
            Assert.Null(Device.Closed);
        }

        public static void Type(string name, string text)
        {
            Assert.True(Device.Type(name, text), "no text box " + name);
        }

        public static void Select(string name, string item)
        {
            // The index comes from the ListBox's own items, so IndexOf gives -1 when the item is
            // missing, and the failure is reported against the item.
            Assert.True(Device.Select(name, Element<ListBox>(name).Items.IndexOf(item)), "no item " + item);
        }

        public static T Element<T>(string name)
        {
            // A direct cast, so an element of another type throws InvalidCastException.
            return (T)Device.Page.FindName(name);
        }

        public static string Text(string name)
        {
            var element = Device.Page.FindName(name);
            // A TextBlock is tried first; anything that is neither a TextBlock nor a TextBox
            // throws on the cast.
            return (element as TextBlock)?.Text ?? ((TextBox)element).Text;
        }

        public static List<string> Items(string name)
        {
            // Every item must be a string, or Cast throws while the list is built.
            return Element<ListBox>(name).Items.Cast<string>().ToList();
        }

        /// <summary>What began or opened since the last call.</summary>
        public static List<string> Happened()
        {
            // The list is copied before Clear, so the returned events survive the reset.
            var happened = Device.Happened.ToList();
            Device.Happened.Clear();
            return happened;
        }

        public static string Setting(string name)
        {
            // A setting lives in a file named after itself inside a folder of the same name, and
            // only its first line is read.
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var reader = new StreamReader(store.OpenFile(Path.Combine(name, name), FileMode.Open)))
            {
                return reader.ReadLine();
            }
        }

        public static void Save(string name, string value)
        {
            using (var store = IsolatedStorageFile.GetUserStoreForApplication())
            using (var writer = new StreamWriter(store.CreateFile(Path.Combine(name, name))))
            {
                writer.WriteLine(value);
            }
        }

        public static List<string> Words()
        {
            return new DataAccess().ReturnWords().Select(p => p.EnglishWord).ToList();
        }
    }
}
