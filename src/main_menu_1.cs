/*
 * Runs the main menu scene as a set of panels, switching which one is active as buttons are
 * pressed and reading or writing PlayerPrefs for audio and rating state. Start restores the sound
 * and music toggle buttons from stored values into the GameManager1 volumes, picks the opening
 * panel from GameManager1 flags, and caches the object tagged "ads_obj". Most button handlers send
 * "screen_change" to the banner panel and "Click" to the main camera, then hide the current panel
 * and show the next one. Other objects are reached only through tags and SendMessage, so those
 * objects must be active when a handler runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class main_menu_1 : MonoBehaviour {
	public  Sprite[] header_player_sprites;
	public GameObject level_selection_play_btn;
	public GameObject banner_panel;

	bool isMusicMute, isSoundMute;
	public GameObject level_selection_panel,setting_menu_panel,main_menu_panel,character_Selection,rate_us_panel,adv_panel,
	store_panel,store_penel_play,nec_panel; 
	public GameObject loading_panel;
	public static int mission_no = 0;
	int level_no;
	/// <summary>
	/// Replaced in Start by the stored value, which GetInt returns as 0 if the key was never
	/// written.
	/// </summary>
	int levels_unlocked = 1;
	/// <summary>
	/// Stays null if no active object carries the "ads_obj" tag; show_ads then does nothing and
	/// remove_adds retries the lookup.
	/// </summary>
	GameObject ads_obj;
	/// <summary>
	/// Hidden when leaving the main menu for level selection or settings; neither back handler
	/// turns them on again.
	/// </summary>
	public GameObject[] anim;
	bool once;
	public GameObject want_to_rate;

	/// <summary>
	/// Index 0 and index 1 work as a pair: exactly one is left interactable, index 0 when the
	/// setting is on and index 1 when it is off. settings_sound_btn follows the same rule.
	/// </summary>
	public GameObject[] settings_music_btn;
	public GameObject[] settings_sound_btn;

	Color default_color;


	/// <summary>
	/// Awake runs before any Start in the scene, so the game-end flag is already false when Start
	/// and the other scripts' Start methods run.
	/// </summary>
	void Awake(){
	
		game_data.is_game_end = false;
	}
	void Start () {

		GameManager.is_home_loading = false;
		banner_panel.SetActive (true);
		// DontRequireReceiver keeps this from logging an error when no script on the banner
		// handles screen_change.
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);


		// Stores 0 on first run so the key exists from here on.
		if(!PlayerPrefs.HasKey("my_custom_level_fail_tut_purchase"))
			PlayerPrefs.SetInt("my_custom_level_fail_tut_purchase",0);

		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_purchase") == 1){
			
		}

		if(!PlayerPrefs.HasKey("my_custom_level_fail_tut_health_purchase"))
			PlayerPrefs.SetInt("my_custom_level_fail_tut_health_purchase",0);

		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_health_purchase") == 1 && PlayerPrefs.GetInt("my_custom_level_fail_tut_purchase") == 2){
		
		}

		PlayerPrefs.SetString("like_game","yes");


		// A missing key reads as 0, not as the field's initial 1.
		levels_unlocked = PlayerPrefs.GetInt ("levels_unlocked");

		if(levels_unlocked <= 5){
		
		}


		// Opens level selection directly, unless either purchase key is 1. This flag is left set
		// here, while make_weapon_selection below is cleared.
		if(GameManager1.make_character_selection &&  PlayerPrefs.GetInt("my_custom_level_fail_tut_purchase") != 1 
			&& PlayerPrefs.GetInt("my_custom_level_fail_tut_health_purchase") != 1){

			main_menu_panel.SetActive (false);
			GameObject.FindGameObjectWithTag("characters").GetComponent<characer_selection_env>().make_allcharater_off();
			level_selection_panel.SetActive (true);
		}


		// make_weapon_selection is used once: it is cleared before level selection opens, so the
		// next menu load starts at the main panel. adv_panel is shown only when this flag is off,
		// even if the block above already opened level selection.
		if(GameManager1.make_weapon_selection){
			GameManager1.make_weapon_selection = false;
			main_menu_panel.SetActive (false);
			GameObject.FindGameObjectWithTag ("characters").GetComponent<characer_selection_env> ().make_allcharater_off ();
			level_selection_panel.SetActive (true);

		}else
			adv_panel.SetActive (true);
		
	

		if(GameObject.FindGameObjectWithTag("ads_obj") != null){
		
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}



		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		// FindObjectsOfType returns only active objects, so show_values components on inactive
		// panels are not refreshed here.
		show_values [] vals = FindObjectsOfType(typeof(show_values)) as show_values[];
		foreach(show_values val_show in vals)
		{
			val_show.show ();
		}


		// Sound is a float used as a flag: only exactly 1 counts as on, and anything else counts
		// as off, including a missing key, which reads as 0.
		if(PlayerPrefs.GetFloat("sound_value") == 1){
			settings_sound_btn [0].GetComponent<Button>().interactable = true;
			settings_sound_btn [1].GetComponent<Button>().interactable = false;
			GameManager1.sound_volume = 1;

		}
		else{
			settings_sound_btn [0].GetComponent<Button>().interactable = false;
			settings_sound_btn [1].GetComponent<Button>().interactable = true;
			GameManager1.sound_volume = 0;
		
		
		}




		// music_value is also written by the sliders as any value from 0 to 1; any value above 0
		// shows as on and is the volume.
		if(PlayerPrefs.GetFloat("music_value") > 0){
			settings_music_btn [0].GetComponent<Button>().interactable = true;
			settings_music_btn [1].GetComponent<Button>().interactable = false;
			GameManager1.music_volume = PlayerPrefs.GetFloat("music_value");
		}
		else{
			settings_music_btn [0].GetComponent<Button>().interactable = false;
			settings_music_btn [1].GetComponent<Button>().interactable = true;
			GameManager1.music_volume = 0;
		}





		banner_panel.SetActive (true);

		// Only in dev_release builds. If ads_obj is still null, this branch only retries the
		// lookup and sends no banner message on this Start.
		if(read_date.dev_release){
			if(ads_obj != null){
				ads_obj.SendMessage("show_fb_custom_banner");
			}else if(GameObject.FindGameObjectWithTag("ads_obj") != null){
				ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
			}
		}





	
	}
	

	/// <summary>
	/// Leaves the main menu for level selection and hides the characters through
	/// characer_selection_env on the object tagged "characters". That object must exist, or
	/// GetComponent is called on null and throws.
	/// </summary>
	public void play_btn_presssed(){


		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_purchase") == 1){
		}

		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_health_purchase") == 1){
		}



		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);

		main_menu_panel.SetActive (false);
		GameObject.FindGameObjectWithTag ("characters").GetComponent<characer_selection_env> ().make_allcharater_off ();
		level_selection_panel.SetActive (true);
		Camera.main.SendMessage ("Click");

		if(anim.Length > 0){
		
			foreach(GameObject g in anim){
			
				g.SetActive(false);
			}
		}
	
	}

	/// <summary>
	/// Unlike play_btn_presssed, this does not hide the characters, so they stay visible while
	/// character_Selection is open.
	/// </summary>
	public void open_character_panel(){

		main_menu_panel.SetActive (false);
		character_Selection.SetActive (true);
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);


		Camera.main.SendMessage("Click");
	}


	public void setting_btn_pressed(){
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		GameObject.FindGameObjectWithTag("characters").GetComponent<characer_selection_env>().make_allcharater_off();
		main_menu_panel.SetActive (false);
			// The ad shows only when Playing_first_time is 0. preloadingscene seeds that key with
			// 1, and a missing key reads as 0.
			if(read_date.dev_release){
				if(PlayerPrefs.GetInt("Playing_first_time",0) == 0){
					show_ads();
				}
			}

		setting_menu_panel.SetActive (true);
		Camera.main.SendMessage ("Click");

		if(anim.Length > 0){
			
			foreach(GameObject g in anim){
				
				g.SetActive(false);
			}
		}
	}


	/// <summary>
	/// Stores the level in the static GameManager.level_no and moves on to character selection
	/// without loading a scene. The camera gets "Click" twice per press, once here and once inside
	/// play_the_game.
	/// </summary>
	public void level_btn_pressed (int level_no_pressed){
		level_no = level_no_pressed;
		GameManager.level_no = level_no;
		play_the_game ();
		Camera.main.SendMessage ("Click");
	}




	public void play_the_game (){


		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_purchase") == 1){
		}

		if(PlayerPrefs.GetInt("my_custom_level_fail_tut_health_purchase") == 1){
		}


		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);

		level_selection_panel.SetActive (false);
		character_Selection.SetActive(true);
		Camera.main.SendMessage ("Click");
	}

	

	/// <summary>
	/// Level 0 is stored for this button. Loading starts through play_game before level selection
	/// is hidden and the characters are turned off.
	/// </summary>
	public void level_btn_survival(){
		level_no = 0;
		GameManager.level_no = level_no;
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		play_game ();

		GameObject.FindGameObjectWithTag("characters").GetComponent<characer_selection_env>().make_allcharater_off();
		level_selection_panel.SetActive (false);


			

		Camera.main.SendMessage ("Click");
	}

	/// <summary>
	/// Passes the string "1" to the loading panel's start_loading. preloadingscene sends
	/// "main_menu" to the same message.
	/// </summary>
	public void play_game(){
		loading_panel.SetActive (true);
		loading_panel.SendMessage ("start_loading","1");
	}



	/// <summary>
	/// Brings back adv_panel and the main panel. The characters hidden by play_btn_presssed are not
	/// switched back on here.
	/// </summary>
	public void back_of_level_selection_pressed(){


		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		adv_panel.SetActive (true);
		level_selection_panel.SetActive (false);
		main_menu_panel.SetActive (true);


		Camera.main.SendMessage ("Click");
	
	}

	/// <summary>
	/// Toggling treats any value above 0 as on, so a slider value such as 0.5 flips to 0.
	/// </summary>
	public void music_clicked(){
		// Toggling writes exactly 0 or 1, so a slider level is lost after two clicks: for example
		// 0.5 becomes 0, then 1.
		if(PlayerPrefs.GetFloat("music_value") > 0){
			settings_music_btn [0].GetComponent<Button>().interactable = false;
			settings_music_btn [1].GetComponent<Button>().interactable = true;
			PlayerPrefs.SetFloat("music_value",0);
			GameManager1.music_volume = 0;
		
		}else{
			settings_music_btn [0].GetComponent<Button>().interactable = true;
			settings_music_btn [1].GetComponent<Button>().interactable = false;
			PlayerPrefs.SetFloat("music_value",1);
			GameManager1.music_volume = 1;
		}

		Camera.main.SendMessage ("Click");
	}


	public void sound_clicked(){

		// Flips between exactly 0 and 1 and mirrors the result into GameManager1.sound_volume. A
		// stored value other than 1 counts as off, so the next click turns sound on.
		if(PlayerPrefs.GetFloat("sound_value") == 1){
			settings_sound_btn [0].GetComponent<Button>().interactable = false;
			settings_sound_btn [1].GetComponent<Button>().interactable = true;
			PlayerPrefs.SetFloat("sound_value",0);
			GameManager1.sound_volume = 0;
		}else{
			settings_sound_btn [0].GetComponent<Button>().interactable = true;
			settings_sound_btn [1].GetComponent<Button>().interactable = false;
			PlayerPrefs.SetFloat("sound_value",1);
			GameManager1.sound_volume = 1;
		}
		Camera.main.SendMessage ("Click");
	}

	/// <summary>
	/// Unlike back_of_level_selection_pressed, this does not show adv_panel again.
	/// </summary>
	public void back_of_setting_pressed(){
		setting_menu_panel.SetActive (false);
		main_menu_panel.SetActive (true);
		banner_panel.SendMessage ("screen_change", SendMessageOptions.DontRequireReceiver);
		Camera.main.SendMessage ("Click");
	}

	/// <summary>
	/// Each active panel is reported to the object tagged "store" through set_prev_panel and then
	/// hidden. The checks run in a fixed order, so when several panels are active, the one checked
	/// last is sent last. FindGameObjectWithTag skips inactive objects, so the tagged store object
	/// must be active at this point.
	/// </summary>
	public void store_open(){
		store_penel_play.SetActive(true);
		if(main_menu_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("store").SendMessage("set_prev_panel",main_menu_panel);
			main_menu_panel.SetActive(false);
		}

		if(setting_menu_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("store").SendMessage("set_prev_panel",setting_menu_panel);
			setting_menu_panel.SetActive(false);
		}

		if(level_selection_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("store").SendMessage("set_prev_panel",level_selection_panel);
			level_selection_panel.SetActive(false);
		}

		if(character_Selection.activeInHierarchy){
			GameObject.FindGameObjectWithTag("store").SendMessage("set_prev_panel",character_Selection);
			character_Selection.SetActive(false);
		}

		if(nec_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("store").SendMessage("set_prev_panel",nec_panel);
			nec_panel.SetActive(false);
		}




	}

	/// <summary>
	/// Same pattern as store_open, aimed at the object tagged "nec". nec_selection.set_prev_panel
	/// keeps a single panel, so with several panels active only the last one sent is restored on
	/// OK. Only the main-menu case turns the characters off.
	/// </summary>
	public void nec_open(){
	
		nec_panel.SetActive (true);
		if(main_menu_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("nec").SendMessage("set_prev_panel",main_menu_panel);
			GameObject.FindGameObjectWithTag("characters").GetComponent<characer_selection_env>().make_allcharater_off();
			main_menu_panel.SetActive(false);
		}
		
		if(setting_menu_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("nec").SendMessage("set_prev_panel",setting_menu_panel);
			setting_menu_panel.SetActive(false);
		}
		
		if(level_selection_panel.activeInHierarchy){
			GameObject.FindGameObjectWithTag("nec").SendMessage("set_prev_panel",level_selection_panel);
			level_selection_panel.SetActive(false);
		}
		
		if(character_Selection.activeInHierarchy){
			GameObject.FindGameObjectWithTag("nec").SendMessage("set_prev_panel",character_Selection);
			character_Selection.SetActive(false);
		}

		if(store_penel_play.activeInHierarchy){
			GameObject.FindGameObjectWithTag("nec").SendMessage("set_prev_panel",store_penel_play);
			store_penel_play.SetActive(false);
		}
	}

	/// <summary>
	/// Does nothing until an "ads_obj" object has been found.
	/// </summary>
	public void show_ads(){
		
		if(ads_obj != null){
			ads_obj.SendMessage("start_ad_dev");
		}

	}


	/// <summary>
	/// Needs an active Share component in the scene, because the result is used without a null
	/// check.
	/// </summary>
	public void share_game(){
	
		Share share = FindObjectOfType(typeof(Share))as Share;
		share.share_game ();
	}

	public void privacy(){
	
		Application.OpenURL(links.privacy_link);
	}

	/// <summary>
	/// Retries the tag lookup when Start found nothing, and does nothing if the object is still
	/// missing.
	/// </summary>
	public void remove_adds(){
		if(ads_obj == null){
			ads_obj = GameObject.FindGameObjectWithTag("ads_obj");
		}
	if(ads_obj != null){
			ads_obj.SendMessage("buy_remove_ads");
		}
	}


	public void Fb_open(){
	
	}

	/// <summary>
	/// Opens the rate-us panel rather than quitting. The app closes through quit, exit_rate or
	/// yes_or_no.
	/// </summary>
	public void exit(){
		GameObject.FindGameObjectWithTag("characters").GetComponent<characer_selection_env>().make_allcharater_off();

		
			if(read_date.dev_release){
				if(PlayerPrefs.GetInt("Playing_first_time",0) == 0){
					show_ads();
				}
			}

		rate_us_panel.SetActive (true);
		Camera.main.SendMessage ("Click");
	}


	public void rate_us_btn_pressed(){
		// Once this is 1, exit_rate quits straight away instead of showing the pop-up.
		PlayerPrefs.SetInt ("rate_us_pressed", 1);
		Application.OpenURL (links.rate_us_link);
		Camera.main.SendMessage ("Click");
	
	}

	public void more_game_pressed(){
		Application.OpenURL (links.more_games_link);
		Camera.main.SendMessage ("Click");
	}

	public void show_pop_up(){
		rate_us_panel.SetActive (true);
	}

	public void quit(){
		Application.Quit();
	}

	public void exit_rate(){

			if(read_date.dev_release){
				if(PlayerPrefs.GetInt("Playing_first_time",0) == 0){
					show_ads();
				}
			}


		// The pop-up shows only when rate-us was never pressed and more than 2 levels are
		// unlocked. For example, rate_us_pressed 0 with levels_unlocked 3 shows the panel, while
		// levels_unlocked 2 quits.
		if(PlayerPrefs.GetInt ("rate_us_pressed", 0) == 0){
			if(PlayerPrefs.GetInt("levels_unlocked") > 2){
				show_pop_up();

			}
			else{
				Application.Quit();
			}

		}else{
			Application.Quit();
		}
	}


	/// <summary>
	/// An answer of 1 stores 1 and opens the rate pop-up, 0 stores 0 and quits, and any other value
	/// changes nothing.
	/// </summary>
	public void yes_or_no(int answer){
		if(answer == 1){
			want_to_rate.SetActive(false);
			PlayerPrefs.SetInt("yes_no_rate_us",1);
			show_pop_up();
		}else if(answer == 0){
			want_to_rate.SetActive(false);
			PlayerPrefs.SetInt("yes_no_rate_us",0);
			Application.Quit();
		}
	
	}





	/// <summary>
	/// Writes defaults only for missing keys, so saved values are kept. The values match a subset
	/// of preloadingscene.set_player_prefs, but music and sound are not copied into GameManager1
	/// here.
	/// </summary>
	void set_player_prefs(){
		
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
		
		if(!PlayerPrefs.HasKey("music_value")){
			PlayerPrefs.SetFloat ("music_value",1);
		}
		if(!PlayerPrefs.HasKey("sound_value")){
			PlayerPrefs.SetFloat("sound_value",1);
		}


		show_values [] vals = FindObjectsOfType(typeof(show_values)) as show_values[];
		foreach(show_values val_show in vals)
		{
			val_show.show ();
		}

		
	}


}
