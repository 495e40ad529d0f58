using System;
using System.Collections.Generic;
using System.IO;

namespace FATaskWebDAVprog
{
	/// <summary>
	/// One saved card's SSID and password.
	/// </summary>
	public struct NetInfo
	{
		public string ni_ssid;
		public string ni_pass;
	}

	/// <summary>
	/// The cards saved on this PC, one line a card (id, SSID, password, tab separated) in the
	/// user's application data folder.
	/// </summary>
	public class FA_CardManeClass
	{
		private static FA_CardManeClass m_instance = new FA_CardManeClass();

		public static FA_CardManeClass getInstance()
		{
			return m_instance;
		}

		// Read at each call: the application data folder may change while the program runs.
		private string GetFilePath()
		{
			string st_dir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			return Path.Combine(Path.Combine(st_dir, "FATaskWebDAVprog"), "cardinfo.txt");
		}

		//------------
		// 保存済みカードを保存順に読み込む。読めない時は -1
		//------------
		public int GetNetInfo(ref NetInfo[] cardInfo)
		{
			string st_file = GetFilePath();
			if (File.Exists(st_file) == false)
			{
				return (-1);
			}
			string[] lines = File.ReadAllLines(st_file);
			int cnt = 0;
			for (; cnt < lines.Length && cnt < cardInfo.Length; ++cnt)
			{
				string[] items = lines[cnt].Split(new char[] { '\t' }, 3);
				cardInfo[cnt].ni_ssid = items[1];
				cardInfo[cnt].ni_pass = items[2];
			}
			return (cnt);
		}

		//------------
		// カードを保存する。同じIDは置き換え、新しいIDは最後に追加
		//------------
		public void SetCardInfo(string st_cardid, string st_ssid, string st_pass)
		{
			string st_file = GetFilePath();
			List<string> lines = new List<string>();
			if (File.Exists(st_file))
			{
				lines.AddRange(File.ReadAllLines(st_file));
			}
			string st_line = st_cardid + "\t" + st_ssid + "\t" + st_pass;
			int pt = lines.FindIndex(l => l.StartsWith(st_cardid + "\t"));
			if (pt >= 0)
			{
				lines[pt] = st_line;
			}
			else
			{
				lines.Add(st_line);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(st_file));
			File.WriteAllLines(st_file, lines.ToArray());
		}
	}
}
