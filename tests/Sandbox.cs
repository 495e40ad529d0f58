using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FATaskWebDAVprog.Tests
{
	// Each test gets its own application data, desktop and Wi-Fi (stubs/netsh, with FA_CARD in range)
	// in a temporary folder.
	public class Sandbox : IDisposable
	{
		protected const string ID0 = "00000000000000000000000000000000";
		protected const int Normal = 0x7F7F7F, Connecting = 0x00CD00;
		static readonly string path = Environment.GetEnvironmentVariable("PATH");
		protected string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		HttpListener card;

		public Sandbox()
		{
			string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
			Environment.SetEnvironmentVariable("PATH", stubs + ":" + path);
			foreach (string name in new[] { "XDG_CONFIG_HOME", "XDG_DESKTOP_DIR", "NETSH_STUB_DIR" })
			{
				Environment.SetEnvironmentVariable(name, dir);
			}
			Directory.CreateDirectory(Path.Combine(dir, "profiles"));
			File.WriteAllText(Path.Combine(dir, "networks"), "FA_CARD\tsecret123\n");
			Card(0);
		}

		public void Dispose()
		{
			card?.Close();
			Directory.Delete(dir, true);
		}

		// Points FlashAirURL at a free loopback port; a card there answers every request with status.
		protected void Card(int status)
		{
			TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
			tcp.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port + "/";
			tcp.Stop();
			Properties.Settings.Default["FlashAirURL"] = url;
			if (status == 0)
			{
				return;
			}
			card = new HttpListener();
			card.Prefixes.Add(url);
			card.Start();
			new Thread(() =>
			{
				try
				{
					for (;;)
					{
						HttpListenerContext c = card.GetContext();
						c.Response.StatusCode = status;
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		// The desktop flashair.lnk: a script that leaves flashair.lnk.opened when run.
		protected string Shortcut()
		{
			string lnk = Path.Combine(dir, "flashair.lnk");
			File.WriteAllText(lnk, "#!/bin/sh\ntouch \"$0.opened\"\n");
			Process.Start("chmod", "+x " + lnk).WaitForExit();
			return lnk + ".opened";
		}

		protected static Form1 Started()
		{
			Form1 f = new Form1();
			f.Show();
			return f;
		}

		protected static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		protected static void Click(Form1 f, string item)
		{
			((ToolStripMenuItem)Field(f, item)).PerformClick();
		}

		protected static int Colour(Form1 f)
		{
			return ((NotifyIcon)Field(f, "notifyIcon1")).Icon.ToBitmap().GetPixel(8, 8).ToArgb() & 0xFFFFFF;
		}

		// Runs act on the next modal dialog (Form_Setting or a message box), then closes it with OK.
		protected static void OnDialog(Action<Form> act)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
			t.Interval = 100;
			t.Tick += (s, e) =>
			{
				Form d = Application.OpenForms.OfType<Form>().FirstOrDefault(x => x.Modal);
				if (d != null)
				{
					t.Dispose();
					act(d);
					d.DialogResult = DialogResult.OK;
				}
			};
			t.Start();
		}

		// Enters ssid and pass in the Settings dialog of a started program and clicks OK; false when no
		// dialog opened.
		protected static bool Settings(string ssid, string pass)
		{
			bool shown = false;
			using (Form1 f = Started())
			{
				OnDialog(d =>
				{
					shown = true;
					((TextBox)Field(d, "tb_ssid")).Text = ssid;
					((TextBox)Field(d, "tb_pass")).Text = pass;
				});
				Click(f, "ToolStripMenuItem_Setting");
			}
			return shown;
		}

		// Clicks Connect and returns the message box's text.
		protected static string ConnectWarning(Form1 f)
		{
			string msg = null;
			OnDialog(d => msg = (string)Field(d, "msgbox_text"));
			Click(f, "ToolStripMenuItem_WebDAV");
			return msg;
		}
	}
}
