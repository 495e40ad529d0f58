using System.Resources;

namespace FATaskWebDAVprog
{
	/// <summary>
	/// Menu texts, captions and messages by id, from StringResource.resx.
	/// </summary>
	public static class StringManager
	{
		private static ResourceManager m_rm = new ResourceManager("FATaskWebDAVprog.StringResource", typeof(StringManager).Assembly);

		public static string GetMessage(string id)
		{
			return m_rm.GetString(id);
		}
	}
}
