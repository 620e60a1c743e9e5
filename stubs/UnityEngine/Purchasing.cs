// Stand-in for the app store's billing: not a real store. It answers every purchase unpaid; only a
// test's own call (Store.PayForTests, visible to the Tests assembly alone) makes it pay.
using System;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]

namespace UnityEngine.Purchasing
{
	public static class Store
	{
		static bool pays;

		internal static void PayForTests(bool value) { pays = value; }

		/// <summary>Asks the store for a product; the answer says whether it was paid.</summary>
		public static void Purchase(string productId, Action<bool> onResult) { onResult(pays); }
	}
}
