/*
 * Builds each scene's objects in code when the scene manager asks for one by name. It creates
 * GameObjects, points the scripts' inspector fields at panels, labels, buttons and sliders, and
 * sets tags and starting active states. All fields are set before any lifecycle call, because the
 * scene manager enables the roots only after this builder returns. Names matter, since the player
 * and the tests reach objects through GameObject.Find by name.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The build's scenes, made in code with the components, tags and inspector values that the scripts use.
/// </summary>
public static class scenes {
	/// <summary>
	/// Order is the build index. Index 0 is what the player loads first, and GetActiveScene reports
	/// a scene's position here, so the gameplay scene "1" reports 2.
	/// </summary>
	public static readonly string[] in_build = { "preloading", "main_menu", "1" };

	/// <summary>
	/// Scene "1" is the gameplay, which is not in this program: it stays empty.
	/// </summary>
	public static void build(string scene_name){
		if(scene_name == "preloading")
			preloading();
		else if(scene_name == "main_menu")
			main_menu();
	}

	/// <summary>
	/// Creating a GameObject registers it with the scene, and SetActive here only records the flag:
	/// on a fresh object it triggers no Awake. An object built inactive therefore gets none of its
	/// lifecycle until something shows it.
	/// </summary>
	static GameObject obj(string name, GameObject parent = null, bool active = true, string tag = "Untagged"){
		GameObject g = new GameObject(name, parent);
		g.tag = tag;
		g.SetActive(active);
		return g;
	}

	static Text label(string name, GameObject parent, string text = ""){
		Text label = obj(name, parent).AddComponent<Text>();
		label.text = text;
		return label;
	}

	static GameObject button(string name, GameObject parent){
		GameObject g = obj(name, parent);
		g.AddComponent<Button>();
		return g;
	}

	/// <summary>
	/// Each scene builds its own copy, since every load discards the previous scene's objects; the
	/// panel starts hidden.
	/// </summary>
	static GameObject loading_panel(){
		GameObject panel = obj("loading_panel", null, false);
		panel.AddComponent<loading_screen>();
		label("loading_text", panel, "Loading...");
		return panel;
	}

	static void preloading(){
		// The consent dialog is a hidden root; the start tests expect it shown on a first start
		// and hidden after consent.
		preloadingscene preloading = obj("preloading").AddComponent<preloadingscene>();
		preloading.loading_panel = loading_panel();
		preloading.dialog = obj("dialog", null, false);
		label("consent_text", preloading.dialog, "Use your data to show you ads?");
	}

	static void main_menu(){
		// Camera.main looks up the MainCamera tag, and the click sound plays through the
		// AudioSource on this same object.
		GameObject camera = obj("Main Camera", null, true, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<click_sound>().click = camera.AddComponent<AudioSource>();

		obj("ads_obj", null, true, "ads_obj").AddComponent<ads_manager>();
		main_menu_1 menu = obj("menu").AddComponent<main_menu_1>();
		menu.banner_panel = obj("banner_panel", null, true, "custom_banner");
		menu.loading_panel = loading_panel();
		menu.anim = new[] { obj("anim_soldier"), obj("anim_helicopter") };
		GameObject characters = obj("characters", null, true, "characters");
		characters.AddComponent<characer_selection_env>().characters = new[] { obj("character_1", characters), obj("character_2", characters) };

		menu.main_menu_panel = obj("main_menu_panel");
		// Each counter object is named after its PlayerPrefs key, which is how the tests find a
		// label by key.
		foreach(string pref_name in new[] { "total_coins", "grenade_count", "medic_pack_count", "air_strike_count" }){
			show_values counter = obj(pref_name, menu.main_menu_panel).AddComponent<show_values>();
			counter.pref_name = pref_name;
			counter.value_text = counter.gameObject.AddComponent<Text>();
		}

		menu.adv_panel = obj("adv_panel", null, false);
		menu.adv_panel.AddComponent<more_games>().games_panels = new[] { obj("game_1", menu.adv_panel), obj("game_2", menu.adv_panel), obj("game_3", menu.adv_panel) };

		menu.level_selection_panel = obj("level_selection_panel", null, false);
		mission_sel_locking missions = menu.level_selection_panel.AddComponent<mission_sel_locking>();
		// The two arrays pair by index, mission_1 with mission_1_locked. All start hidden, and the
		// tests expect which of each pair shows to follow levels_unlocked.
		missions.mission_unlocked = new[] { obj("mission_1", menu.level_selection_panel, false), obj("mission_2", menu.level_selection_panel, false) };
		missions.mission_locked = new[] { obj("mission_1_locked", menu.level_selection_panel, false), obj("mission_2_locked", menu.level_selection_panel, false) };

		menu.character_Selection = obj("character_Selection", null, false);

		menu.setting_menu_panel = obj("setting_menu_panel", null, false);
		// Index 0 is the on button and index 1 the off button; the tests read the pair's
		// interactable flags in that order.
		menu.settings_music_btn = new[] { button("music_on", menu.setting_menu_panel), button("music_off", menu.setting_menu_panel) };
		menu.settings_sound_btn = new[] { button("sound_on", menu.setting_menu_panel), button("sound_off", menu.setting_menu_panel) };
		GameObject music_slider = obj("music_slider", menu.setting_menu_panel);
		// The Slider sits on the same object as its script, so the player sets its value from a
		// press before the script's message arrives.
		music_slider.AddComponent<music_value>().sen_slider = music_slider.AddComponent<Slider>();
		GameObject music_senstivity_slider = obj("music_senstivity_slider", menu.setting_menu_panel);
		music_senstivity_slider.AddComponent<music_senstivity_value>().sen_slider = music_senstivity_slider.AddComponent<Slider>();

		menu.rate_us_panel = obj("rate_us_panel", null, false);
		menu.want_to_rate = obj("want_to_rate", menu.rate_us_panel);
		label("want_to_rate_text", menu.want_to_rate, "Do you like the game? Rate us!");

		menu.store_penel_play = obj("store_penel_play", null, false, "store");
		nec_selection store = menu.store_penel_play.AddComponent<nec_selection>();
		// Both label fields share one zero-length array, so this store has no coin-pack labels.
		store.pack_coins_text_fields = store.pack_price_text_fields = new Text[0];
		purchase_meta remove_ads_price = obj("remove_ads_price", menu.store_penel_play).AddComponent<purchase_meta>();
		remove_ads_price.text_label = remove_ads_price.gameObject.AddComponent<Text>();
		remove_ads_price.price = 2;

		menu.nec_panel = obj("nec_panel", null, false, "nec");
		nec_selection packs = menu.nec_panel.AddComponent<nec_selection>();
		// The five counts and prices line up by index with the labels built below: pack_2_coins
		// gets 300 and pack_5_price gets $14.99.
		packs.coins_count = new[] { 100, 300, 700, 1500, 4000 };
		packs.buy_prices = new[] { "$0.99", "$1.99", "$3.99", "$7.99", "$14.99" };
		packs.pack_coins_text_fields = new Text[5];
		packs.pack_price_text_fields = new Text[5];
		for(int i = 0; i < 5; i++){
			packs.pack_coins_text_fields[i] = label("pack_" + (i + 1) + "_coins", menu.nec_panel);
			packs.pack_price_text_fields[i] = label("pack_" + (i + 1) + "_price", menu.nec_panel);
		}

		obj("share").AddComponent<Share>();
	}
}
