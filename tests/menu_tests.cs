/*
 * Drives the main menu through player.press as a user would, sending each named method to the
 * object called menu. Each test then checks which panels are on screen, along with the stored
 * PlayerPrefs and the static volumes and flags. Ads, links and quitting leave only log lines, so
 * those are checked in the captured console output. Every test begins from a fresh prefs file and
 * start_menu, so the consent dialog is skipped.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class menu_tests : game_test {
	[Fact]
	public void play_hides_the_menu_and_opens_level_selection(){
		start_menu();
		player.press("menu play_btn_presssed");
		Assert.False(on_screen("main_menu_panel") || on_screen("character_1") || on_screen("anim_soldier"));
		Assert.True(on_screen("level_selection_panel") && on_screen("mission_1"));
	}

	/// <summary>
	/// 34 and 35 sit either side of the threshold: at 35 unlocked levels the second mission shows
	/// and its locked twin hides.
	/// </summary>
	[Theory]
	[InlineData(34, false)]
	[InlineData(35, true)]
	public void the_second_mission_opens_at_35_levels(int levels_unlocked, bool open){
		PlayerPrefs.SetInt("levels_unlocked", levels_unlocked);
		start_menu();
		player.press("menu play_btn_presssed");
		Assert.Equal(open, on_screen("mission_2"));
		Assert.Equal(!open, on_screen("mission_2_locked"));
	}

	[Fact]
	public void a_level_is_chosen_before_character_selection(){
		start_menu();
		player.press("menu play_btn_presssed");
		// The 7 parses as an int, so the receiver gets the number 7 rather than the string.
		player.press("menu level_btn_pressed 7");
		Assert.Equal(7, GameManager.level_no);
		Assert.False(on_screen("level_selection_panel"));
		Assert.True(on_screen("character_Selection"));
	}

	[Fact]
	public void survival_loads_the_gameplay_scene_at_level_0(){
		start_menu();
		// Survival is pressed straight from the menu. The earlier level 7 shows that level_no is
		// overwritten with 0, and build index 2 is the position of scene "1" in the build list.
		player.press("menu level_btn_pressed 7");
		player.press("menu level_btn_survival");
		Assert.Equal(0, GameManager.level_no);
		Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
	}

	[Fact]
	public void back_from_level_selection_returns_to_the_menu_and_ad_panel(){
		// The weapon flag makes the menu open on level selection, so the ad panel stays hidden
		// until back is pressed.
		GameManager1.make_weapon_selection = true;
		start_menu();
		Assert.False(on_screen("adv_panel"));
		player.press("menu back_of_level_selection_pressed");
		Assert.True(on_screen("main_menu_panel") && on_screen("adv_panel"));
		Assert.False(on_screen("level_selection_panel"));
	}

	[Fact]
	public void the_character_panel_replaces_the_menu(){
		start_menu();
		player.press("menu open_character_panel");
		Assert.False(on_screen("main_menu_panel"));
		Assert.True(on_screen("character_Selection"));
	}

	[Fact]
	public void settings_show_an_ad_after_the_first_play_and_back_returns_to_the_menu(){
		// The release flag and a stored Playing_first_time of 0 are both set before the ad's log
		// line is expected.
		read_date.dev_release = true;
		PlayerPrefs.SetInt("Playing_first_time", 0);
		start_menu();
		player.press("menu setting_btn_pressed");
		Assert.True(on_screen("setting_menu_panel"));
		Assert.False(on_screen("main_menu_panel") || on_screen("character_1"));
		Assert.Contains("ads: an ad would show", output.ToString());
		player.press("menu back_of_setting_pressed");
		Assert.True(on_screen("main_menu_panel"));
		Assert.False(on_screen("setting_menu_panel"));
	}

	[Fact]
	public void music_and_sound_toggle_between_1_and_0_and_the_click_follows_the_sound(){
		main_menu_1 menu = start_menu();
		player.press("menu music_clicked");
		Assert.Equal(0, PlayerPrefs.GetFloat("music_value"));
		Assert.Equal(0, GameManager1.music_volume);
		Assert.Equal(new[] { false, true }, interactable(menu.settings_music_btn));
		player.press("menu sound_clicked");
		Assert.Equal(0, PlayerPrefs.GetFloat("sound_value"));
		Assert.Equal(new[] { false, true }, interactable(menu.settings_sound_btn));
		// Contains searches all output captured since the test began, so any click logged at
		// volume 0 satisfies it.
		Assert.Contains("plays at volume 0", output.ToString());
		player.press("menu sound_clicked");
		Assert.Equal(1, PlayerPrefs.GetFloat("sound_value"));
		Assert.Equal(1, GameManager1.sound_volume);
		Assert.Equal(new[] { true, false }, interactable(menu.settings_sound_btn));
	}

	[Theory]
	[InlineData("music_slider")]
	[InlineData("music_senstivity_slider")]
	public void a_music_slider_shows_the_music_value_and_stores_its_moves_clamped(string slider_name){
		PlayerPrefs.SetFloat("music_value", 0.75f);
		start_menu();
		player.press("menu setting_btn_pressed");
		Slider slider = GameObject.Find(slider_name).GetComponent<Slider>();
		Assert.Equal(0.75f, slider.value);
		// The argument stays the string "0.25" because it doesn't parse as an int; the slider's
		// value is what carries the number.
		player.press(slider_name + " on_slider_change 0.25");
		Assert.Equal(0.25f, GameManager1.music_volume);
		// press sets the slider to 1.5 before the message, so a final value of 1 shows the
		// receiver wrote the clamped value back.
		player.press(slider_name + " on_slider_change 1.5");
		Assert.Equal(1, PlayerPrefs.GetFloat("music_value"));
		Assert.Equal(1, slider.value);
	}

	[Fact]
	public void share_hands_the_game_to_the_share_sheet(){
		start_menu();
		player.press("menu share_game");
		Assert.Contains("Share: " + links.rate_us_link, output.ToString());
	}

	[Fact]
	public void links_open_their_addresses_and_rating_is_remembered(){
		start_menu();
		player.press("menu privacy");
		player.press("menu rate_us_btn_pressed");
		player.press("menu more_game_pressed");
		foreach(string link in new[] { links.privacy_link, links.rate_us_link, links.more_games_link })
			Assert.Contains("Application.OpenURL " + link, output.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("rate_us_pressed"));
	}

	/// <summary>
	/// Each row seeds yes_no_rate_us as the opposite of its expected result. Answer 1 hides the
	/// question and stores 1. Answer 0 hides it, quits and stores 0. Answer 5 leaves the question
	/// up and the stored 1 unchanged.
	/// </summary>
	[Theory]
	[InlineData(1, false, false)]
	[InlineData(0, false, true)]
	[InlineData(5, true, false)]
	public void exit_asks_to_rate_and_the_answer_rates_or_quits(int answer, bool question_stays, bool quits){
		read_date.dev_release = true;
		PlayerPrefs.SetInt("Playing_first_time", 0);
		PlayerPrefs.SetInt("yes_no_rate_us", answer == 1 ? 0 : 1);
		start_menu();
		player.press("menu exit");
		Assert.True(on_screen("want_to_rate"));
		Assert.False(on_screen("character_1"));
		Assert.Contains("ads: an ad would show", output.ToString());
		player.press("menu yes_or_no " + answer);
		Assert.True(on_screen("rate_us_panel"));
		Assert.Equal(question_stays, on_screen("want_to_rate"));
		Assert.Equal(quits, Application.quit_called);
		Assert.Equal(answer == 0 ? 0 : 1, PlayerPrefs.GetInt("yes_no_rate_us"));
	}

	/// <summary>
	/// Only the first row asks: that player never pressed rate and has passed level 2. Either a
	/// stored rate press or only 2 levels unlocked quits instead, and the ad shows in every row.
	/// </summary>
	[Theory]
	[InlineData(0, 3, true)]
	[InlineData(0, 2, false)]
	[InlineData(1, 3, false)]
	public void exit_rate_shows_an_ad_and_asks_only_who_never_rated_past_level_2(int rate_us_pressed, int levels_unlocked, bool asks){
		read_date.dev_release = true;
		PlayerPrefs.SetInt("Playing_first_time", 0);
		PlayerPrefs.SetInt("rate_us_pressed", rate_us_pressed);
		PlayerPrefs.SetInt("levels_unlocked", levels_unlocked);
		start_menu();
		player.press("menu exit_rate");
		Assert.Equal(asks, on_screen("rate_us_panel"));
		Assert.Equal(!asks, Application.quit_called);
		Assert.Contains("ads: an ad would show", output.ToString());
	}

	[Fact]
	public void quit_ends_the_game(){
		start_menu();
		player.press("menu quit");
		Assert.True(Application.quit_called);
	}
}
