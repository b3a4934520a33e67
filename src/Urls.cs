/*
 * Public button handlers that each open a fixed external page through Application.OpenURL.
 */
using UnityEngine;

public class Urls : MonoBehaviour {
	
	public void Facebook() {
		Application.OpenURL ("https://www.facebook.com/pages/Example-Studio/000000000000000");
	}
	
	public void Twitter() {
		Application.OpenURL ("https://twitter.com/ExampleStudio");
	}

	public void Trifles() {
		Application.OpenURL ("http://studio.example");
	}
	

	
	
}
