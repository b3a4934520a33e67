/*
 * Shows a loading screen while a scene loads asynchronously. GoScene and GoSceneDeath both start
 * the same coroutine. It swaps the star effect for the background, then writes the load percentage
 * each frame until loading is done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingScene : MonoBehaviour {
	
	
	public static LoadingScene instance;
	
	public GameObject BackGround; 
	public GameObject StarEffect;
	
	public Text PercentTxt;
	
	int LoadProgress;
	
	
	void Awake()
    {
        instance = this;
    }
	
	void Start () {
	LoadProgress = 0;
	BackGround.SetActive(false);
	StarEffect.SetActive(true);

	}
	
	IEnumerator DisplayLoadingScreen(string Level)
	{
	BackGround.SetActive(true);
	StarEffect.SetActive(false);
	AsyncOperation async = Application.LoadLevelAsync(Level);
	
	while(!async.isDone)
	{
		// progress runs from 0 to 1 and is truncated, so 0.456 shows as "45%".
		LoadProgress = (int) (async.progress * 100);
		PercentTxt.text = LoadProgress.ToString() + "%";
		yield return null;
	}
	
	}
	
	public void GoScene(string SceneName)
	{
		StartCoroutine(DisplayLoadingScreen(SceneName));
	}
	
    public void GoSceneDeath(string SceneName)
    {
        StartCoroutine(DisplayLoadingScreen(SceneName));
    }
	
}
