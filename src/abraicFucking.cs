/*
 * Writes its UILabel's text back to itself once, in Awake.
 */
using UnityEngine;

public class abraicFucking : MonoBehaviour {
		UILabel uilable;
	void Awake () {
		uilable = GetComponent<UILabel>();
		uilable.text = uilable.text;
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
