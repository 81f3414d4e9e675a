/*
 * Runs a coin-pack purchase panel. It fills the coin and price labels from inspector arrays, and
 * forwards each pack purchase to the object tagged "ads_obj" with itself as the callback target.
 * On OK it returns to the panel recorded through set_prev_panel. The ads object is looked up
 * lazily in each method that needs it, so calls made while it is missing do nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class nec_selection : MonoBehaviour {

	public GameObject main_menu_panel;
	public int[] coins_count;
	public string[] buy_prices;
	public Text[] pack_coins_text_fields;
	public Text[] pack_price_text_fields;
	public static int pack_one_coins;
	/// <summary>
	/// Holds only the last panel passed in. While it is null, ok_pressed just hides this panel.
	/// </summary>
	GameObject prev_panel;
	GameObject ads_obj;

	/// <summary>
	/// assign_values runs in both Awake and Start, so the labels are filled twice and
	/// get_values_of_coins can be sent twice.
	/// </summary>
	void Start () {
		

		assign_values ();

		ads_obj = GameObject.FindGameObjectWithTag ("ads_obj");
	}

	void Awake(){
	
		assign_values ();

	}

	public void ok_pressed(){
		if(GameObject.FindGameObjectWithTag("custom_banner") != null){
			GameObject.FindGameObjectWithTag("custom_banner").SendMessage("screen_change",SendMessageOptions.DontRequireReceiver);
		}
		// Only in the scene at build index 2 are the objects tagged "Player" and "ingamegui"
		// messaged. Both must exist there, or the lookup returns null and the call throws.
		if(SceneManager.GetActiveScene().buildIndex == 2 ){
			GameObject.FindGameObjectWithTag("Player").SendMessage("CrossHairOn");
			GameObject.FindGameObjectWithTag("ingamegui").SendMessage("enable_para_objs");
		}
		
		if(prev_panel){
			prev_panel.SetActive(true);
		}
		gameObject.SetActive (false);
		
	}

	void show_val(){
		show_values [] vals = FindObjectsOfType(typeof(show_values)) as show_values[];
		foreach(show_values val_show in vals)
		{
			val_show.show ();
		}
	}

	public void set_prev_panel(GameObject setter_obj){
		prev_panel = setter_obj;
	}

	public void buy_coins_pack_one(){
		Debug.Log ("pack one");
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			// The callback target is sent before the purchase request, so it is already set when
			// buy_cash_pack_1 is handled. The other pack methods follow the same order.
			ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
			ads_obj.SendMessage("buy_cash_pack_1");
		}

	}
	public void buy_coins_pack_two(){
		Debug.Log ("pack two");
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
			ads_obj.SendMessage("buy_cash_pack_2");
		}
	}
	public void buy_coins_pack_three(){
		Debug.Log ("pack three");
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
			ads_obj.SendMessage("buy_cash_pack_3");
		}
	}
	public void buy_coins_pack_fourth(){
		Debug.Log ("pack fourth");
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
			ads_obj.SendMessage("buy_cash_pack_4");
		}
	}
	public void buy_coins_pack_fifth(){
		Debug.Log ("pack fifth");
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			ads_obj.SendMessage("get_callback_gameobject",this.gameObject);
			ads_obj.SendMessage("buy_cash_pack_5");
		}
	}

	public void assign_values(){
		// Label i is filled from coins_count[i] and buy_prices[i], so those arrays must be at
		// least as long as the text arrays. For example, five coin labels need five coins_count
		// entries.
		for(int i = 0; i < pack_coins_text_fields.Length; i++){
			pack_coins_text_fields[i].text = coins_count[i].ToString();
		}

		for(int i = 0; i < pack_price_text_fields.Length; i++){
			pack_price_text_fields[i].text = buy_prices[i].ToString();
		}

		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		if(ads_obj != null){
			// Sent without DontRequireReceiver, so Unity logs an error if the ads object has no
			// get_values_of_coins handler.
			ads_obj.SendMessage("get_values_of_coins");
		}
	}

	public void remove_ads(){
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
		
		if(ads_obj != null){
			ads_obj.SendMessage("buy_remove_ads");
		}

	}
}
