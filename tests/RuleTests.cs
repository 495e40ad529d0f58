/*
 * Checks the card store, FANetworkClass and Form1's warnings one at a time, each against the
 * netsh, desktop and card that Sandbox arranges.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FATaskWebDAVprog.Tests
{
	// The rules, branches and error paths that the jobs rest on.
	public class RuleTests : Sandbox
	{
		[Fact]
		public void Start_ArabicCultureMenuReadsRightToLeft()
		{
			CultureInfo ui = Thread.CurrentThread.CurrentUICulture;
			// Arabic is a right-to-left culture, and it is set before Form1 is built.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo("ar-SA");
			try
			{
				using (Form1 f = new Form1())
				{
					Assert.Equal(RightToLeft.Yes, ((ContextMenuStrip)Field(f, "contextMenuStrip1")).RightToLeft);
				}
			}
			finally
			{
				// Restoring the culture keeps later tests on the old one.
				Thread.CurrentThread.CurrentUICulture = ui;
			}
		}

		[Theory]
		[InlineData("", "secret123")]
		[InlineData("FA_CARD", "abcde")]
		public void Settings_EmptySsidOrShortPasswordSavesNothing(string ssid, string pass)
		{
			Assert.True(Settings(ssid, pass));
			NetInfo[] cards = new NetInfo[64];
			Assert.True(FA_CardManeClass.getInstance().GetNetInfo(ref cards) < 0);
		}

		[Fact]
		public void CardStore_NothingSavedIsNegative_SameIdReplaces_NewIdComesAfter()
		{
			FA_CardManeClass mgr = FA_CardManeClass.getInstance();
			NetInfo[] cards = new NetInfo[64];
			Assert.True(mgr.GetNetInfo(ref cards) < 0);
			mgr.SetCardInfo(ID0, "A", "");
			mgr.SetCardInfo("00000000000000000000000000000001", "B", "bbbbbbbb");
			mgr.SetCardInfo(ID0, "C", "cccccccc");
			// Trace: A and then B are appended, and C replaces A's line in place, so two lines
			// remain, C first and then B.
			Assert.Equal(2, mgr.GetNetInfo(ref cards));
			Assert.Equal(new[] { "C", "B" }, cards.Take(2).Select(c => c.ni_ssid));
			Assert.Equal("cccccccc", cards[0].ni_pass);
		}

		[Fact]
		public void Connect_WarnsWithoutShortcutThenWithoutSavedCards()
		{
			using (Form1 f = Started())
			{
				// A missing desktop shortcut is reported before a lack of saved cards.
				Assert.Equal(StringManager.GetMessage("ID_WDSOFT_ERRMSG1"), ConnectWarning(f));
				Shortcut();
				Assert.Equal(StringManager.GetMessage("ID_WDSOFT_ERRMSG2"), ConnectWarning(f));
			}
		}

		[Fact]
		public void Connect_SilentCardOrNetshErrorWarnsAndRestoresNormalIcon()
		{
			Shortcut();
			FA_CardManeClass.getInstance().SetCardInfo(ID0, "FA_CARD", "secret123");
			using (Form1 f = Started())
			{
				// Card(0) in Sandbox left nothing listening at FlashAirURL, so the card check
				// fails.
				Assert.Equal(StringManager.GetMessage("ID_WDSOFT_ERRMSG4"), ConnectWarning(f));
				Assert.Equal(Normal, Colour(f));
				// With netsh no longer startable from PATH, a different warning follows.
				System.Environment.SetEnvironmentVariable("PATH", "/nonexistent");
				Assert.Equal(StringManager.GetMessage("ID_WDSOFT_ERRMSG5"), ConnectWarning(f));
				Assert.Equal(Normal, Colour(f));
			}
		}

		[Fact]
		public void Network_FindsSsidsInRangeAndConnectsOnlyWithTheirPassphrase()
		{
			FANetworkClass net = new FANetworkClass();
			net.get_nic_info();
			net.wlan_scan_5sec_start();
			// Sandbox's networks file puts only FA_CARD, with secret123, in range.
			Assert.True(net.search_flashair2("FA_CARD"));
			Assert.False(net.search_flashair2("FA_AWAY"));
			Assert.False(net.direct_connect("FA_CARD", "wrongpass"));
			Assert.True(net.direct_connect("FA_CARD", "secret123"));
		}

		[Fact]
		public void CardCheck_ReadsTheCardsStatusAndFailsWhenNothingAnswers()
		{
			FANetworkClass net = new FANetworkClass();
			// Nothing listens yet, so the refused request gives 503.
			Assert.True((int)net.checkConnectFA() >= 400);
			// Each Card call moves FlashAirURL to a new port.
			Card(404);
			Assert.Equal(HttpStatusCode.NotFound, net.checkConnectFA());
			Card(200);
			Assert.Equal(HttpStatusCode.OK, net.checkConnectFA());
		}

		[Fact]
		public void Disconnect_BeforeAnyConnectDropsTheConnectionAndKeepsProfiles()
		{
			FANetworkClass net = new FANetworkClass();
			net.get_nic_info();
			// This connection is made outside Form1, and the test expects Form1's Disconnect to
			// leave its profile in place.
			net.direct_connect("FA_CARD", "secret123");
			using (Form1 f = Started())
			{
				Click(f, "ToolStripMenuItem_NetCut");
			}
			Assert.False(File.Exists(Path.Combine(dir, "connected")));
			Assert.Single(Directory.GetFiles(Path.Combine(dir, "profiles")));
		}
	}
}
