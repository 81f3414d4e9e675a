// A plain stand-in for the ads and billing object, not an ad network or a store: it prints each
// request. Billing answers unpaid: no purchase grants coins or removes ads, and the callback object
// it keeps is sent nothing.
using UnityEngine;

public class ads_manager : MonoBehaviour {
	public GameObject callback_object;

	public void show_fb_custom_banner(){ Debug.Log("ads: the custom banner would show"); }
	public void start_ad_dev(){ Debug.Log("ads: an ad would show"); }
	public void get_values_of_coins(){ Debug.Log("ads: the coin packs' store prices are asked for"); }
	public void get_callback_gameobject(GameObject callback){ callback_object = callback; }
	public void buy_remove_ads(){ unpaid("remove ads"); }
	public void buy_cash_pack_1(){ unpaid("cash pack 1"); }
	public void buy_cash_pack_2(){ unpaid("cash pack 2"); }
	public void buy_cash_pack_3(){ unpaid("cash pack 3"); }
	public void buy_cash_pack_4(){ unpaid("cash pack 4"); }
	public void buy_cash_pack_5(){ unpaid("cash pack 5"); }

	void unpaid(string product){
		Debug.Log("billing: " + product + " would be sold; unpaid");
	}
}
