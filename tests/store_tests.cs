using UnityEngine;
using Xunit;

public class store_tests : game_test {
	[Fact]
	public void coin_packs_show_their_labels_and_every_buy_is_answered_unpaid(){
		start_menu();
		player.press("menu nec_open");
		Assert.Equal("300", GameObject.Find("pack_2_coins").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("$14.99", GameObject.Find("pack_5_price").GetComponent<UnityEngine.UI.Text>().text);
		foreach(string pack in new[] { "one", "two", "three", "fourth", "fifth" })
			player.press("nec_panel buy_coins_pack_" + pack);
		for(int i = 1; i <= 5; i++)
			Assert.Contains("billing: cash pack " + i + " would be sold; unpaid", output.ToString());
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
		Assert.Equal(2, output.ToString().Split("billing: remove ads would be sold; unpaid").Length - 1);
		Assert.Equal(10, PlayerPrefs.GetInt("total_coins"));
	}
}
