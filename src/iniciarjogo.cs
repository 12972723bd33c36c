/*
 * Loads the scene named "menu1" as soon as this object starts.
 */
using UnityEngine;

public class iniciarjogo : MonoBehaviour {

	void Start () {
        Application.LoadLevel("menu1");
	}
}
