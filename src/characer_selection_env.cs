using UnityEngine;

/// <summary>
/// On the object tagged "characters": the character models shown behind the menu.
/// </summary>
public class characer_selection_env : MonoBehaviour {
	public GameObject[] characters;

	public void make_allcharater_off(){
		foreach(GameObject g in characters)
			g.SetActive(false);
	}
}
