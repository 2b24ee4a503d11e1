/*
 * Drives a fresh app through the start page's menu and the Nauka page, checking the page type each
 * tap leads to and pressing the hardware back key to return; in trial, the Button_Click_1 tap on
 * Nauka keeps the page and only begins storyboards.
 */
using System.Windows.Controls;
using Phone;
using Xunit;
using static Teacher.Tests.TheApp;

namespace Teacher.Tests
{
    public class MenuTests
    {
        [Fact]
        public void The_start_page_Nauka_and_Baza_lead_to_their_pages()
        {
            Fresh();

            Tap("btnNauka");
            Assert.IsType<Nauka>(Device.Page);
            Device.Back();
            Assert.IsType<MainPage>(Device.Page);

            // Button_Click is a handler's name: when no element has that name, Device.Tap takes
            // the first unnamed element that handles it, so on Nauka the same name opens Ranking.
            Tap("Button_Click");
            Assert.IsType<Baza>(Device.Page);
            Tap("btnDodaj");
            Assert.IsType<Slowa>(Device.Page);
            Device.Back();
            Tap("btnSłowa");
            Assert.IsType<Dodaj>(Device.Page);
            Device.Back();
            Device.Back();

            Tap("Button_Click_1");
            Assert.IsType<Ustawienia>(Device.Page);
            Assert.True(Element<CheckBox>("chk10").IsChecked);
            Assert.True(Element<CheckBox>("chkMusic").IsChecked);
            Device.Back();

            Tap("Button_Click_2");
            Assert.IsType<Autor>(Device.Page);
            Device.Back();

            // Two taps in a row: Nauka, then its own btnNauka, which passes id 0.
            Tap("btnNauka", "btnNauka");
            Assert.IsType<TestInteligentny>(Device.Page);
            Assert.Equal("0", Device.Page.NavigationContext.QueryString["id"]);
            Device.Back();
            Tap("Button_Click");
            Assert.IsType<Ranking>(Device.Page);
            Device.Back();

            Happened();
            Tap("Button_Click_1");
            Assert.IsType<Nauka>(Device.Page);
            Assert.Equal(new[] { "storyboard KUP" }, Happened());
            Tap("buy", "btnCancel");
            Assert.Equal(new[] { "marketplace: this app's details", "storyboard anulowane" }, Happened());
        }
    }
}
