/*
 * Shows the locked or unlocked marker for each of the first two missions whenever this object is
 * enabled, based on levels_unlocked in PlayerPrefs.
 */
using UnityEngine;

public class mission_sel_locking : MonoBehaviour {
	public GameObject[] mission_locked;
	public GameObject[] mission_unlocked;

	int levels_unlocked = 1;
	public static int levels_in_mission = 35;
	

	void OnEnable () {
		levels_unlocked = PlayerPrefs.GetInt ("levels_unlocked");
		// Integer division by 35: levels_unlocked 34 gives 0, so only mission 0 is open, and 35
		// gives 1, so both are open. Both arrays need at least two entries.
		int last_unlocked_mission = levels_unlocked/levels_in_mission;
		for(int i = 0; i < 2; i++){
			if(i <= last_unlocked_mission)
			{
				mission_unlocked[i].SetActive(true);
				mission_locked[i].SetActive(false);
			}else
			{
				mission_unlocked[i].SetActive(false);
				mission_locked[i].SetActive(true);
			}
		}
		Camera.main.SendMessage("Click");
		
	}
}
