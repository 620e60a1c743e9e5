// Stand-in for the Unity Ads service: not the real ads SDK. It plays nothing, and reports each ad as
// watched to the end unless the host has made ads unavailable (Advertisement.isSupported = false).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		/// <summary>Set by the host: false makes every ad unavailable.</summary>
		public static bool isSupported = true;

		/// <summary>Counts the ads shown, for the host to read.</summary>
		public static int shown;

		public static bool IsReady() { return isSupported; }
		public static bool IsReady(string placementId) { return isSupported; }

		public static void Show() { Show(null, null); }

		public static void Show(string placementId, ShowOptions showOptions)
		{
			if (isSupported) shown++;
			if (showOptions != null && showOptions.resultCallback != null)
				showOptions.resultCallback(isSupported ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}
