/*
 * Shows one panel from games_panels per activation, moving to the next each time. The static
 * counter is shared by every instance and kept across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
public class more_games : MonoBehaviour {
	public GameObject[] games_panels;
	private static int counter = 0; 
	// Use this for initialization
	void Start () {
		if(counter >= games_panels.Length)
			counter = 0;
		disbable_all_games_panels ();
		games_panels [counter].SetActive (true);
		counter ++;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// OnEnable runs before Start, so the first activation advances twice. Starting from counter 0,
	/// OnEnable shows panel 0, then Start shows panel 1 and leaves the counter at 2.
	/// </summary>
	void OnEnable(){

		if(counter >= games_panels.Length)
			counter = 0;
		disbable_all_games_panels ();
		games_panels [counter].SetActive (true);
		counter ++;

	}
	public void disbable_all_games_panels(){
	
		for (int i = 0; i < games_panels.Length; i++) {
				games_panels [i].SetActive (false);
						}
	}
}
