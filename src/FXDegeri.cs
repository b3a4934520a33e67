/*
 * Each frame, copies the saved FxLevel preference into GameMusic's volume.
 */
using UnityEngine;

public class FXDegeri : MonoBehaviour
{
    public AudioSource GameMusic;

	void Update ()
    {
        if (gameObject.activeSelf)
        {
            GameMusic.volume = PlayerPrefs.GetFloat("FxLevel");
        }
	}
}
