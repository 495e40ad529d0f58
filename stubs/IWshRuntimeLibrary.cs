// Stand-in for the Windows Script Host shortcut object (COM, IWshRuntimeLibrary), which this machine
// lacks. CreateShortcut gives the members Form1 reads: FullName is the link's full path, the others
// keep the values of a shortcut whose file holds no Windows link.
using System.IO;

namespace IWshRuntimeLibrary
{
	public class IWshShortcut_Class
	{
		public string FullName;
		public string TargetPath = "";
		public string Arguments = "";
		public int WindowStyle = 1;
	}

	public class IWshShell_Class
	{
		public object CreateShortcut(string PathLink)
		{
			IWshShortcut_Class shortcut = new IWshShortcut_Class();
			shortcut.FullName = Path.GetFullPath(PathLink);
			return shortcut;
		}
	}
}
