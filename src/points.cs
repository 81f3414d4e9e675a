/*
 * Holds a point object and its mission, name, description and hint strings as inspector data, with
 * no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class points : MonoBehaviour {
	public GameObject point_obj;
	public string mission, mission_name, mission_desc,mission_hint;
	
}
