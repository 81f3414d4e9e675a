/*
 * Binds a slider to the stored music_value: slider changes are clamped to 0..1 and saved, and
 * every enable or change reads the value back into the slider and GameManager1.music_volume.
 */
using UnityEngine;
using UnityEngine.UI;


public class music_senstivity_value : MonoBehaviour {
	public Slider sen_slider;
	void Start () {
		set_value ();
		
	}
	void OnEnable(){
		set_value ();
	}
	public void on_slider_change(){
		
		
		float volume = sen_slider.value;
		volume = Mathf.Clamp (volume,0, 1);
		PlayerPrefs.SetFloat ("music_value",volume);
		set_value ();
		
	}
	public void set_value(){
		float volume;
		// A missing key defaults to 0.5 here, while preloadingscene seeds 1.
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
