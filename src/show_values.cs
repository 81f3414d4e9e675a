using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A counter label that shows the stored PlayerPrefs value of pref_name (total_coins, grenade_count ...).
/// </summary>
public class show_values : MonoBehaviour {
	public string pref_name;
	public Text value_text;

	public void show(){
		value_text.text = PlayerPrefs.GetInt(pref_name).ToString();
	}
}
