/*
 * Shows goz from 2 to 2.5 seconds, hides it after that, and loads the Menu scene at 3 seconds.
 */
using UnityEngine;

public class Goz_Kapagi : MonoBehaviour 
{
	public GameObject goz;
	private float Timer;

	void Start()
	{
		Timer = 0;
		goz.SetActive (false);
	}

	void Update()
	{

		Timer=Timer+Time.deltaTime;

		if (Timer >= 2) 
		{
			if (Timer < 2.5f)
			{
				goz.SetActive (true);
			}
		}
		if (Timer >= 2.5f) 
		{
				goz.SetActive (false);
		}

		if (Timer >= 3) 
		{
			Application.LoadLevel ("Menu");
			Timer = 0;
		}
	}
}
