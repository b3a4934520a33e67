using UnityEngine;

public class Logo : MonoBehaviour {
    public float Timer;
	// Use this for initialization
	void Start () {
    Invoke("TimerAndAnim", 0);
	}
	
	// Update is called once per frame
	void Update () {
    TimerAndAnim();
    // Opens the menu after 15.5 seconds of scaled time. The Invoke in Start adds one extra
    // deltaTime on the first frame.
    if( Timer >= 15.5f )
    {
        Timer = 0f;
        Application.LoadLevel("Menu");
    }
	}
    void TimerAndAnim()
    {
        Timer += Time.deltaTime;
    }
}
