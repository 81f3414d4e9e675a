using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class start_tests : game_test {
	[Fact]
	public void first_start_asks_consent_then_opens_the_main_menu(){
		player.start();
		Assert.True(on_screen("dialog"));
		Assert.False(on_screen("menu"));

		player.press("preloading yes_consent 0");
		main_menu_1 menu = GameObject.Find("menu").GetComponent<main_menu_1>();
		Assert.True(on_screen("adv_panel"));
		Assert.True(menu.settings_sound_btn[0].GetComponent<Button>().interactable);
		Assert.True(menu.settings_music_btn[0].GetComponent<Button>().interactable);
		Assert.Equal(1, GameManager1.music_volume);
	}
}
