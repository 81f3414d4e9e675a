/*
 * Seeds default PlayerPrefs on launch, then either shows the consent dialog or starts the loading
 * panel with "main_menu". consent_taken_or_not works as a state: 1 means the dialog is still due
 * and 2 means it was answered. The dialog therefore appears on every launch until yes_consent runs
 * once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class preloadingscene : MonoBehaviour {

	public GameObject loading_panel;
	public GameObject dialog;


	void Start () {
		// Defaults must be written before the check: on a fresh install the consent key is
		// missing, set_player_prefs sets it to 1, and the dialog then shows.
		set_player_prefs ();
		if(PlayerPrefs.GetInt("consent_taken_or_not") == 1)
			dialog.SetActive (true);
		else {
			dialog.SetActive(false);
			start_loading();
		}

	
	}

	/// <summary>
	/// The argument is ignored. Storing 2 keeps the dialog from appearing on later launches.
	/// </summary>
	public void yes_consent(int temp){
		PlayerPrefs.SetInt ("consent_taken_or_not", 2);
		dialog.SetActive(false);
		start_loading();
	}
	public void start_loading(){
		loading_panel.SetActive (true);
		loading_panel.SendMessage ("start_loading","main_menu");

	
	}
	/// <summary>
	/// Each default is written only when its key is missing, so later launches keep saved progress.
	/// Sound and music are pushed into GameManager1 only on that first write.
	/// </summary>
	public void set_player_prefs(){
		if(!PlayerPrefs.HasKey("consent_taken_or_not")){
			PlayerPrefs.SetInt("consent_taken_or_not",1);
		}
		if(!PlayerPrefs.HasKey("which_country")){
			PlayerPrefs.SetString ("which_country",string.Empty);
		}

		if(!PlayerPrefs.HasKey("sen_value"))
			PlayerPrefs.SetFloat("sen_value",0.5f);
		
		if(!PlayerPrefs.HasKey("Playing_first_time"))
			PlayerPrefs.SetInt("Playing_first_time",1);
		
		if(!PlayerPrefs.HasKey("total_coins"))
			PlayerPrefs.SetInt("total_coins",10);
		
		if(!PlayerPrefs.HasKey("air_strike_count"))
			PlayerPrefs.SetInt("air_strike_count",1);
		
		if(!PlayerPrefs.HasKey("medic_pack_count"))
			PlayerPrefs.SetInt("medic_pack_count",2);
		
		if(!PlayerPrefs.HasKey("grenade_count"))
			PlayerPrefs.SetInt("grenade_count",2);
		
		if(!PlayerPrefs.HasKey("tut"))
			PlayerPrefs.SetInt("tut",0);
		
		if(!PlayerPrefs.HasKey("rate_us_pressed"))
			PlayerPrefs.SetInt("rate_us_pressed",0);
		if(!PlayerPrefs.HasKey("sound_value")){
			PlayerPrefs.SetFloat("sound_value",1);
			GameManager1.sound_volume = 1;
		}

		if(!PlayerPrefs.HasKey("music_value")){
			PlayerPrefs.SetFloat ("music_value",1);
			GameManager1.music_volume = 1;
		}
		if(!PlayerPrefs.HasKey("levels_unlocked")){
			PlayerPrefs.SetInt ("levels_unlocked",1);
		}

		if(!PlayerPrefs.HasKey("yes_no_rate_us")){
			PlayerPrefs.SetInt ("yes_no_rate_us",1);
		}


	}
}
