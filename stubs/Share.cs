// A plain stand-in for the phone's share sheet, which belongs to the host: prints what would be shared.
using UnityEngine;

public class Share : MonoBehaviour {
	public void share_game(){
		Debug.Log("Share: " + links.rate_us_link);
	}
}
