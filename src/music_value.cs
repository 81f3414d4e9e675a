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
	/// <summary>
	/// The value is clamped to 0..1 before saving, sharing the music_value key with the menu
	/// toggle.
	/// </summary>
	public void on_slider_change(){
		
		
		float temp = (float)sen_slider.value*1.0f;
		temp = Mathf.Clamp (temp,0, 1);
		PlayerPrefs.SetFloat ("music_value",temp);
		set_value ();
		
	}
	public void set_value(){
		float senstivity;
		// Seeds 0.5 when no value exists yet; preloadingscene normally sets 1 first.
		if(!PlayerPrefs.HasKey("music_value")){
			PlayerPrefs.SetFloat ("music_value",0.5f);
			senstivity = 0.5f;
		}else{
			senstivity = (float)PlayerPrefs.GetFloat("music_value");
			senstivity = (float)senstivity/1.0f;
		}
		sen_slider.value = senstivity;	
		GameManager1.music_volume = senstivity;
	}

}
