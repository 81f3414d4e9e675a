/*
 * Checks what the preloading and main menu scenes do when they open. That covers seeding
 * PlayerPrefs on a first start, the consent step, and the menu state read back from stored values
 * and static flags. The more-games rotation is checked across repeated menu loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class start_tests : game_test {
	[Fact]
	public void first_start_seeds_the_prefs_and_waits_for_consent(){
		player.start();
		foreach((string key, int value) in new[] { ("consent_taken_or_not", 1), ("Playing_first_time", 1), ("total_coins", 10), ("air_strike_count", 1),
			("medic_pack_count", 2), ("grenade_count", 2), ("tut", 0), ("rate_us_pressed", 0), ("levels_unlocked", 1), ("yes_no_rate_us", 1) }){
			Assert.True(PlayerPrefs.HasKey(key), key);
			Assert.Equal(value, PlayerPrefs.GetInt(key));
		}
		Assert.Equal(new[] { 0.5f, 1, 1 }, new[] { PlayerPrefs.GetFloat("sen_value"), PlayerPrefs.GetFloat("sound_value"), PlayerPrefs.GetFloat("music_value") });
		Assert.True(PlayerPrefs.HasKey("which_country"));
		// game_test zeroed both volumes, so reading 1 shows they were set from the seeded prefs.
		Assert.Equal(new[] { 1f, 1f }, new[] { GameManager1.sound_volume, GameManager1.music_volume });
		Assert.True(on_screen("dialog"));
		Assert.False(on_screen("loading_panel"));
		Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void consent_loads_the_main_menu_and_a_later_start_skips_the_dialog(){
		player.start();
		// Held before the press because GameObject.Find returns only active objects and couldn't
		// find the dialog once hidden.
		GameObject dialog = GameObject.Find("dialog");
		player.press("preloading yes_consent 0");
		Assert.False(dialog.activeInHierarchy);
		Assert.Equal(2, PlayerPrefs.GetInt("consent_taken_or_not"));
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);

		// Starting again with the stored consent of 2 goes straight to build index 1, the main
		// menu.
		player.start();
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
	}

	[Theory]
	[InlineData(1, 0)]
	[InlineData(0, 1)]
	public void the_main_menu_opens_on_the_stored_state(int sound, int music){
		// Both flags start true so the test can see the menu clear them.
		game_data.is_game_end = GameManager.is_home_loading = true;
		read_date.dev_release = true;
		PlayerPrefs.SetInt("total_coins", 42);
		PlayerPrefs.SetFloat("sound_value", sound);
		PlayerPrefs.SetFloat("music_value", music);
		// The volumes are preset opposite to the prefs, so matching values at the end show the
		// menu read them from storage.
		GameManager1.sound_volume = 1 - sound;
		GameManager1.music_volume = 1 - music;
		main_menu_1 menu = start_menu();
		Assert.False(game_data.is_game_end || GameManager.is_home_loading);
		Assert.True(on_screen("banner_panel") && on_screen("adv_panel") && on_screen("main_menu_panel"));
		Assert.Equal("42", text("total_coins"));
		Assert.Equal(new[] { sound == 1, sound != 1 }, interactable(menu.settings_sound_btn));
		Assert.Equal(new[] { music == 1, music != 1 }, interactable(menu.settings_music_btn));
		Assert.Equal(new float[] { sound, music }, new[] { GameManager1.sound_volume, GameManager1.music_volume });
		Assert.Contains("ads: the custom banner would show", output.ToString());
	}

	/// <summary>
	/// With either flag set, the menu opens on level selection. Afterwards the weapon flag is
	/// false, while the character flag keeps its value.
	/// </summary>
	[Theory]
	[InlineData(true, false)]
	[InlineData(false, true)]
	public void a_selection_asked_for_reopens_level_selection_and_only_the_weapon_flag_clears(bool character, bool weapon){
		GameManager1.make_character_selection = character;
		GameManager1.make_weapon_selection = weapon;
		start_menu();
		Assert.True(on_screen("level_selection_panel"));
		Assert.False(on_screen("main_menu_panel") || on_screen("character_1"));
		Assert.Equal(character, GameManager1.make_character_selection);
		Assert.False(GameManager1.make_weapon_selection);
	}

	[Fact]
	public void a_music_value_between_0_and_1_shows_as_on_at_that_volume_and_toggles_off(){
		PlayerPrefs.SetFloat("music_value", 0.5f);
		main_menu_1 menu = start_menu();
		// 0.5 counts as on: the on button is interactable and the volume stays 0.5.
		Assert.Equal(new[] { true, false }, interactable(menu.settings_music_btn));
		Assert.Equal(0.5f, GameManager1.music_volume);
		player.press("menu music_clicked");
		Assert.Equal(0, PlayerPrefs.GetFloat("music_value"));
		Assert.Equal(0, GameManager1.music_volume);
		Assert.Equal(new[] { false, true }, interactable(menu.settings_music_btn));
	}

	[Fact]
	public void more_games_shows_one_panel_and_each_enable_moves_on_wrapping_to_the_first(){
		string[] games = { "game_1", "game_2", "game_3" };
		start_menu();
		for(int load = 0; load < 3; load++){
			// FindIndex gives the panel shown by the previous load, or -1 if none shows.
			int shown = System.Array.FindIndex(games, on_screen);
			start_menu();
			Assert.Single(games, on_screen);
			// OnEnable and Start each advance one, so each load moves two: game_1 shown leads to
			// game_3, and game_3 to game_2.
			Assert.True(on_screen(games[(shown + 2) % 3]), "OnEnable and Start each move on one");
		}
	}
}
