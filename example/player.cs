using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The Unity player's part: loads the first scene of the build, then takes one button press a line.
/// </summary>
public static class player {
	public static void start(){
		Application.quit_called = false;
		SceneManager.scenes_in_build = scenes.in_build;
		SceneManager.build_scene = scenes.build;
		SceneManager.LoadScene(scenes.in_build[0]);
		SceneManager.end_frame();
	}

	/// <summary>
	/// OBJECT METHOD [ARGUMENT] sends METHOD to the named object, ARGUMENT an int where it parses;
	/// on a slider, ARGUMENT is the value it is moved to, as its On Value Changed binding does.
	/// </summary>
	public static void press(string line){
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length < 2 ? null : GameObject.Find(words[0]);
		if(target == null){
			Console.WriteLine("not on screen: " + line);
			return;
		}
		string word = words.ElementAtOrDefault(2);
		Slider slider = target.GetComponent<Slider>();
		if(slider != null && float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
			slider.value = value;
		target.SendMessage(words[1], int.TryParse(word, out int number) ? number : word);
		SceneManager.end_frame();
	}

	static void print_screen(){
		Console.WriteLine("-- screen --");
		foreach(GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject))){
			string line = g.name;
			for(GameObject parent = g.parent; parent != null; parent = parent.parent)
				line = "  " + line;
			if(g.GetComponent<Text>() != null)
				line += " \"" + g.GetComponent<Text>().text + "\"";
			if(g.GetComponent<Slider>() != null)
				line += " = " + g.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture);
			if(g.GetComponent<Button>() != null)
				line += g.GetComponent<Button>().interactable ? " [interactable]" : " [not interactable]";
			Console.WriteLine(line);
		}
	}

	static void Main(){
		start();
		print_screen();
		string line;
		while(!Application.quit_called && (line = Console.ReadLine()) != null){
			press(line);
			print_screen();
		}
	}
}
