using UnityEngine;

/// <summary>
/// On the main camera: plays the buttons' click sound at the sound volume.
/// </summary>
public class click_sound : MonoBehaviour {
	public AudioSource click;

	void Click(){
		click.volume = GameManager1.sound_volume;
		click.Play();
	}
}
