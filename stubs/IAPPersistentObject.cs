// Stands in for the app store's in-app purchases, which can't be had here: it answers unpaid, and
// sets nothing.
using UnityEngine;

public class IAPPersistentObject : MonoBehaviour
{
	public void TryToPurchaseProduct(int product)
	{
		Debug.Log("store: purchase " + product + " refused, nothing was paid");
	}

	public void TryToRestorePurchases()
	{
		Debug.Log("store: no purchase to restore");
	}
}
