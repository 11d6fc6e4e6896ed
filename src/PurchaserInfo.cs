/*
 * Fills price_tag on Start with the store price; the price is a single space until purchasing has
 * been initialized.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

public class PurchaserInfo : MonoBehaviour
{

	public string product_id;
	public Text price_tag;

	// Use this for initialization
	void Start () {
		price_tag.text = Purchaser.instance.GetProductPrice (product_id);
	}
}
