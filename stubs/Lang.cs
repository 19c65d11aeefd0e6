// Stands in for Unity.Lang.Utils, which reads a saved setting from PlayerPrefs.
namespace Unity.Lang
{
	public static class Utils
	{
		public static int GetInt(string key, int def)
		{
			return UnityEngine.PlayerPrefs.GetInt(key, def);
		}
	}
}
