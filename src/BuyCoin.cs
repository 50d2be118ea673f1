/*
 * Forwards a purchase of the configured idProduct to the assigned UnityIAPLoad component whenever
 * beginPurchase is called.
 */
using UnityEngine;

public class BuyCoin : MonoBehaviour {

	public string idProduct;
	public UnityIAPLoad scriptUIAPLoad;

	void Start () {
	
	}

	void Update () {
	
	}

	public void beginPurchase(){
		scriptUIAPLoad.BuyProductID(idProduct);
	}
}
