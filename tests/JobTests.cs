/*
 * Each test drives Form1 through its non-public menu items by reflection, inside the temporary
 * folders, PATH and card URL that Sandbox sets up.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FATaskWebDAVprog.Tests
{
	// One test a job, through Form1 and its menu as the program joins them.
	public class JobTests : Sandbox
	{
		[Fact]
		public void Start_ShowsNormalIconAndMenuFromStrings()
		{
			using (Form1 f = Started())
			{
				string[] texts = ((ContextMenuStrip)Field(f, "contextMenuStrip1")).Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
				// The texts come from StringResource under the test's default culture, listed in
				// menu order.
				Assert.Equal(new[] { "Connect to FlashAir", "Disconnect FlashAir", "Settings...", "Exit" }, texts);
				Assert.Equal(Normal, Colour(f));
				Assert.Equal(4, ((System.Drawing.Icon[])Field(f, "tasktrayIcons")).Length);
			}
		}

		[Fact]
		public void Settings_SavesTheCardThatConnectReads()
		{
			Assert.True(Settings("FA_CARD", "secret123"));
			NetInfo[] cards = new NetInfo[64];
			Assert.Equal(1, FA_CardManeClass.getInstance().GetNetInfo(ref cards));
			Assert.Equal("FA_CARD", cards[0].ni_ssid);
			Assert.Equal("secret123", cards[0].ni_pass);
		}

		[Fact]
		public void ConnectThenDisconnect_JoinsTheCardOpensTheShortcutAndDropsIt()
		{
			// A card answering 200 lets the connect go on past the card check.
			Card(200);
			string opened = Shortcut();
			FA_CardManeClass.getInstance().SetCardInfo(ID0, "FA_CARD", "secret123");
			using (Form1 f = Started())
			{
				Click(f, "ToolStripMenuItem_WebDAV");
				// The netsh on PATH records the joined SSID in dir/connected.
				Assert.Equal("FA_CARD", File.ReadAllText(Path.Combine(dir, "connected")));
				Assert.Equal(Connecting, Colour(f));
				// The shortcut runs as its own process, so the test polls up to 50 × 100 ms = 5 s.
				for (int i = 0; i < 50 && !File.Exists(opened); i++)
				{
					Thread.Sleep(100);
				}
				Assert.True(File.Exists(opened));

				Click(f, "ToolStripMenuItem_NetCut");
				Assert.False(File.Exists(Path.Combine(dir, "connected")));
				// Disconnect also deletes the profile that the connect added.
				Assert.Empty(Directory.GetFiles(Path.Combine(dir, "profiles")));
				Assert.Equal(Normal, Colour(f));
			}
		}

		[Fact]
		public void Exit_HidesTheIconAndEndsTheProgramsLoop()
		{
			Form1 f = new Form1();
			// The click comes once the form is shown, so Application.Run returns only if Exit ends
			// the loop.
			f.Shown += (s, e) => Click(f, "ToolStripMenuItem_Finish");
			Application.Run(f);
			Assert.False(((NotifyIcon)Field(f, "notifyIcon1")).Visible);
		}
	}
}
