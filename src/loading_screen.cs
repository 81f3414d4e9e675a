using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// On the loading panel: loads the scene named in the start_loading message.
/// </summary>
public class loading_screen : MonoBehaviour {
	public void start_loading(string scene_name){
		SceneManager.LoadScene(scene_name);
	}
}
