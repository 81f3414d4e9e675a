/*
 * Same slider binding as music_senstivity_value, on the same music_value key, so a change on
 * either slider shows in the other the next time that one is enabled.
 */
using UnityEngine;
using UnityEngine.UI;


public class music_value : MonoBehaviour {
	public Slider sen_slider;
	void Start () {
		set_value ();
		
	}
	void OnEnable(){
		set_value ();
	}
	public void on_slider_change(){
		
		
		float volume = sen_slider.value;
		// Clamping stops a slider with a wider range from storing a volume outside 0..1.
		volume = Mathf.Clamp (volume,0, 1);
		PlayerPrefs.SetFloat ("music_value",volume);
		set_value ();
		
	}
	public void set_value(){
		float volume;
		if(!PlayerPrefs.HasKey("music_value")){
			PlayerPrefs.SetFloat ("music_value",0.5f);
			volume = 0.5f;
		}else{
			volume = PlayerPrefs.GetFloat("music_value");
		}
		sen_slider.value = volume;	
		GameManager1.music_volume = volume;
	}

}
