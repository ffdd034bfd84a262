/*
 * Drives FANetworkClass against the air file that TestHelpers.useAir writes, so each test picks
 * the networks in range, their quality and keys, and the radio state. Each test covers one call
 * path: the radio check, the scan and listing, the one-SSID search, connect and disconnect, and
 * the HTTP check of the card.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace FlashAirTool.Tests
{
    /// <summary>
    /// FANetworkClass's jobs on the WLAN service stand-in. Every SSID holds "flashair", so the
    /// results are the same on the class's XP branch and on its Vista branch.
    /// </summary>
    public class FANetworkClassTests
    {
        static FANetworkClass openNetwork()
        {
            // Construction followed by get_nic_info is the same order as MainPage's constructor,
            // which calls showState right after making its FANetworkClass.
            FANetworkClass network = new FANetworkClass();
            network.get_nic_info();
            return network;
        }

        [Fact]
        public void CheckWLANOn_FollowsTheRadio()
        {
            using (IDisposable air = TestHelpers.useAir(TestHelpers.KEYED_CARD))
            {
                FANetworkClass network = openNetwork();
                Assert.True(network.CheckWLANOn());

                // The file is rewritten under the open network, so the next check must see the
                // radio off.
                TestHelpers.writeAir(air, "radio off");
                Assert.False(network.CheckWLANOn());
            }
        }

        [Fact]
        public void SearchFlashair_ListsEachNetworkWithItsQuality()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            {
                FANetworkClass network = openNetwork();
                network.wlan_scan_5sec_start();
                // search_flashair does not check the array's length, so it gets more slots than
                // the two air lines can fill.
                string[] rows = new string[8];
                int count = 0;
                network.search_flashair(ref rows, ref count);

                Assert.Equal(2, count);
                // Rows keep the air file's order and come out as the SSID followed by its quality
                // in parentheses; Take(count) drops the unfilled null slots.
                Assert.Equal(new[] { "flashair_keyed(87)", "FlashAir-open(64)" }, rows.Take(count));
            }
        }

        [Fact]
        public void SearchFlashair2_TellsWhetherTheSsidIsInRange()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            {
                FANetworkClass network = openNetwork();
                Assert.True(network.search_flashair2("FlashAir-open"));
                Assert.False(network.search_flashair2("flashair_elsewhere"));
            }
        }

        [Fact]
        public void DirectConnect_ConnectsOnlyWithTheCardsKey()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            {
                FANetworkClass network = openNetwork();
                // True even with the wrong key while the state stays disconnected: the result says
                // the request was made, not that it joined, so MainPage polls the state
                // afterwards.
                Assert.True(network.direct_connect("flashair_keyed", "wrong-key"));
                Assert.Equal("disconnected", network.get_nic_info());

                Assert.True(network.direct_connect("flashair_keyed", "card-key"));
                Assert.Equal("connected", network.get_nic_info());

                network.disconnect("flashair_keyed");
                Assert.Equal("disconnected", network.get_nic_info());
            }
        }

        [Fact]
        public void DirectConnect_WithoutAPasswordJoinsAnOpenCard()
        {
            using (TestHelpers.useAir(TestHelpers.KEYED_CARD, TestHelpers.OPEN_CARD))
            {
                FANetworkClass network = openNetwork();
                Assert.True(network.direct_connect("FlashAir-open", null));
                Assert.Equal("connected", network.get_nic_info());
                network.disconnect("FlashAir-open");
            }
        }

        [Fact]
        public void CheckConnectFA_GivesTheCardsStatusOrZeroWhenNothingAnswers()
        {
            FANetworkClass network = new FANetworkClass();
            Assert.Equal(HttpStatusCode.OK, network.checkConnectFA());

            // Port 0 picks a free port; stopping the listener at once leaves nothing listening
            // there, so requests through that proxy fail to connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + closedPort);
            try
            {
                // A failed request comes back as status 0 rather than as an exception.
                Assert.Equal((HttpStatusCode)0, network.checkConnectFA());
            }
            finally
            {
                // DefaultWebProxy is process-wide, so it is put back even when the assertion
                // fails.
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
