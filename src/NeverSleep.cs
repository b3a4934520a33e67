using UnityEngine;

public class NeverSleep : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // Stops the phone screen from dimming while the game is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
}
