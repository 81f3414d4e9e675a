using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh: its own PlayerPrefs file, the static flags as at launch, the output kept.
/// </summary>
public abstract class game_test : IDisposable {
	readonly string prefs_file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	protected readonly StringWriter output = new StringWriter();

	protected game_test(){
		Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs_file);
		GameManager1.make_character_selection = GameManager1.make_weapon_selection = false;
		GameManager1.sound_volume = GameManager1.music_volume = 0;
		read_date.dev_release = false;
		Console.SetOut(output);
	}

	public void Dispose(){
		File.Delete(prefs_file);
	}

	/// <summary>
	/// A later start, consent given: straight to the main menu.
	/// </summary>
	protected static main_menu_1 start_menu(){
		PlayerPrefs.SetInt("consent_taken_or_not", 2);
		player.start();
		return GameObject.Find("menu").GetComponent<main_menu_1>();
	}

	protected static bool on_screen(string name){
		return GameObject.Find(name) != null;
	}

	protected static string text(string name){
		return GameObject.Find(name).GetComponent<Text>().text;
	}

	/// <summary>
	/// Which of an on/off button pair is interactable.
	/// </summary>
	protected static bool[] interactable(GameObject[] buttons){
		return System.Array.ConvertAll(buttons, b => b.GetComponent<Button>().interactable);
	}
}
