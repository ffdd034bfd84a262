/*
 * Builds a MainPage over an air file and calls its private handlers by reflection, so the tests
 * check the labels, list and boxes that the handlers fill without clicking or waiting. The scan
 * wait and the connection polls are skipped by calling showNetworks and checkConnection directly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlashAirTool.Tests
{
    /// <summary>
    /// The main window's Wi-Fi jobs through its handlers, with the timers' work started by calling
    /// the methods that the timers call; and the desktop shortcut.
    /// </summary>
    public class MainPageTests
    {
        static void click(MainPage page, string handler)
        {
            // The handlers do not read their sender, so the page itself serves as one.
            TestHelpers.call(typeof(MainPage), page, handler, page, EventArgs.Empty);
        }

        static string text(MainPage page, string control)
        {
            return TestHelpers.field<Control>(page, control).Text;
        }

        [Fact]
        public void Search_ListsTheNetworksInRange()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            using (MainPage page = new MainPage())
            {
                click(page, "searchButton_Click");
                // Takes the place of the scan timer's tick, which would otherwise come after five
                // seconds.
                TestHelpers.call(typeof(MainPage), page, "showNetworks");

                ListBox list = TestHelpers.field<ListBox>(page, "m_networkList");
                Assert.Equal(new[] { "flashair_keyed(87)", "FlashAir-open(64)" }, list.Items.Cast<string>());
                // Setting the index raises SelectedIndexChanged, which cuts the "(64)" ending off
                // the row and puts the rest into the SSID box.
                list.SelectedIndex = 1;
                Assert.Equal("FlashAir-open", text(page, "m_ssidBox"));
            }
        }

        [Fact]
        public void Search_WithTheRadioOffShowsItsMessage()
        {
            using (TestHelpers.useAir("radio off"))
            using (MainPage page = new MainPage())
            {
                click(page, "searchButton_Click");
                // This is the English text of ID_ERR_WLANOFF_MESSAGE, so the test depends on the
                // resources it runs with.
                Assert.Equal("Wireless LAN is off. Turn it on and try again.", text(page, "m_statusLabel"));
            }
        }

        [Fact]
        public void Connect_WithTheKeyEndsConnectedAndTheCardAnswers()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            using (MainPage page = new MainPage())
            {
                TestHelpers.field<TextBox>(page, "m_ssidBox").Text = "flashair_keyed";
                TestHelpers.field<TextBox>(page, "m_passwordBox").Text = "card-key";
                click(page, "connectButton_Click");
                // One poll is enough here because the state already reads connected, which sends
                // the handler on to checkConnectFA.
                TestHelpers.call(typeof(MainPage), page, "checkConnection");

                Assert.Equal("connected", text(page, "m_stateLabel"));
                Assert.Equal(StringManager.GetMessage("ID_ACCESS_CHECK"), text(page, "m_statusLabel"));

                // Disconnect goes to the SSID that the connect step recorded, not to the box.
                click(page, "disconnectButton_Click");
                Assert.Equal("disconnected", text(page, "m_stateLabel"));
            }
        }

        [Fact]
        public void Connect_WithoutAnSsidShowsItsMessage()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD))
            using (MainPage page = new MainPage())
            {
                // Both boxes are empty, so the handler stops at its first check.
                click(page, "connectButton_Click");
                Assert.Equal("Enter the SSID.", text(page, "m_statusLabel"));
            }
        }

        [Fact]
        public void CreateShortcut_PointsAtTheProgramWithItsComment()
        {
            // A fresh temporary name, so no existing file is overwritten or mistaken for the
            // result.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lnk");
            try
            {
                // createShortcut is static, so no page is needed as the target.
                TestHelpers.call(typeof(MainPage), null, "createShortcut", path);

                string[] lines = File.ReadAllLines(path);
                Assert.Contains("TargetPath=" + Application.ExecutablePath, lines);
                Assert.Contains("Description=" + StringManager.GetMessage("ID_SCCOMMENT_MESSAGE"), lines);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
