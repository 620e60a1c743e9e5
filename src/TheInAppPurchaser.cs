using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The shops' buy buttons call this with their pack. Once the store confirms the payment,
/// InAppManager (and TheBoostManager for gems) credit the pack; the remove-ads product sets
/// "Removeads", which hides the menu's ad button and stops the interstitials.
/// </summary>
public class TheInAppPurchaser : MonoBehaviour {

	// Packs 1-6 are coins and 7-9 gems, as InAppManager credits them.
	public void BuyPack (int pack) {
		Store.Purchase ("pack" + pack, paid => {
			if (paid) {
				InAppManager.inappID = pack;
			}
		});
	}

	public void BuyRemoveAds () {
		Store.Purchase ("removeads", paid => {
			if (paid) {
				PlayerPrefs.SetInt ("Removeads", 1);
			}
		});
	}
}
