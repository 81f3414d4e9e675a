/*
 * Opens the coin-pack panel and the store from the menu with player.press and checks their labels.
 * It also checks that every buy reaches the ads object and is answered unpaid with the coin total
 * unchanged. Finally it checks that ok_pressed returns to whichever panel the shop hid.
 */
using UnityEngine;
using Xunit;

public class store_tests : game_test {
	[Fact]
	public void coin_packs_show_their_labels_and_every_buy_is_answered_unpaid(){
		start_menu();
		player.press("menu nec_open");
		Assert.False(on_screen("main_menu_panel") || on_screen("character_1"));
		Assert.Equal("300", text("pack_2_coins"));
		Assert.Equal("$14.99", text("pack_5_price"));
		// The suffixes are the receiver's method names as they stand, matched in order to cash
		// packs 1 to 5.
		foreach(string pack in new[] { "one", "two", "three", "fourth", "fifth" })
			player.press("nec_panel buy_coins_pack_" + pack);
		for(int i = 1; i <= 5; i++)
			Assert.Contains("billing: cash pack " + i + " would be sold; unpaid", output.ToString());
		// Opening the pack panel registered it with the ads object as the callback; the total
		// stays 10 because no purchase grants coins.
		Assert.Same(GameObject.Find("nec_panel"), GameObject.Find("ads_obj").GetComponent<ads_manager>().callback_object);
		Assert.Equal(10, PlayerPrefs.GetInt("total_coins"));

		player.press("nec_panel ok_pressed");
		Assert.False(on_screen("nec_panel"));
		Assert.True(on_screen("main_menu_panel"));
	}

	[Fact]
	public void remove_ads_is_answered_unpaid_and_show_ads_reaches_the_ads_object(){
		start_menu();
		player.press("menu show_ads");
		Assert.Contains("ads: an ad would show", output.ToString());
		player.press("menu remove_adds");
		player.press("menu nec_open");
		player.press("nec_panel remove_ads");
		// Counting by splitting: two matches give three pieces, so both the menu's remove_adds and
		// the pack panel's remove_ads reached billing.
		Assert.Equal(2, output.ToString().Split("billing: remove ads would be sold; unpaid").Length - 1);
		Assert.Equal(10, PlayerPrefs.GetInt("total_coins"));
	}

	/// <summary>
	/// Each row opens one panel from the menu, then a shop over it; ok on the shop must bring that
	/// same panel back, even when the panel is itself a shop.
	/// </summary>
	[Theory]
	[InlineData("back_of_setting_pressed", "main_menu_panel", "store_open", "store_penel_play")]
	[InlineData("setting_btn_pressed", "setting_menu_panel", "store_open", "store_penel_play")]
	[InlineData("play_btn_presssed", "level_selection_panel", "store_open", "store_penel_play")]
	[InlineData("nec_open", "nec_panel", "store_open", "store_penel_play")]
	[InlineData("setting_btn_pressed", "setting_menu_panel", "nec_open", "nec_panel")]
	[InlineData("play_btn_presssed", "level_selection_panel", "nec_open", "nec_panel")]
	[InlineData("open_character_panel", "character_Selection", "nec_open", "nec_panel")]
	[InlineData("store_open", "store_penel_play", "nec_open", "nec_panel")]
	public void a_shop_panel_hides_the_open_panel_and_its_way_back_reopens_it(string open, string panel, string shop_open, string shop_panel){
		start_menu();
		player.press("menu " + open);
		player.press("menu " + shop_open);
		Assert.False(on_screen(panel));
		Assert.True(on_screen(shop_panel));
		player.press(shop_panel + " ok_pressed");
		Assert.True(on_screen(panel));
		Assert.False(on_screen(shop_panel));
	}

	[Fact]
	public void the_store_shows_its_price_and_returns_to_the_last_of_several_open_panels(){
		start_menu();
		player.press("menu open_character_panel");
		player.press("menu play_btn_presssed");
		player.press("menu store_open");
		// The price of 2 set in the scene shows as the text "2".
		Assert.Equal("2", text("remove_ads_price"));
		Assert.False(on_screen("character_Selection") || on_screen("level_selection_panel"));
		player.press("store_penel_play ok_pressed");
		Assert.True(on_screen("character_Selection"));
		Assert.False(on_screen("level_selection_panel"));
	}

	[Fact]
	public void a_panel_shown_without_a_previous_panel_just_closes(){
		main_menu_1 menu = start_menu();
		// SetActive runs Awake and OnEnable at once, but Start waits for the end of the next
		// press, after ok_pressed is handled; with no previous panel the shop just hides.
		menu.store_penel_play.SetActive(true);
		player.press("store_penel_play ok_pressed");
		Assert.False(on_screen("store_penel_play"));
		Assert.True(on_screen("main_menu_panel"));
	}
}
