/*
 * Shows a loading screen that starts one asynchronous scene load on its first frame, fills a bar
 * from the load progress, and cycles dots on a label every half second until the new scene takes
 * over. The target is SetUpGame.nextSceneLoad unless isForce is set, in which case it is the scene
 * name set in the Inspector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SceneLoader : MonoBehaviour {
	private bool loadScene;
	private float timer;
	private float oritimer;
	[SerializeField]
	private string scene;
    [SerializeField]
    private bool isForce;
	[SerializeField]
	private Text loadingText;
    [SerializeField]
    private Image loadingBar;
    // Use this for initialization
    void Start () {
		oritimer = 0.5f;
		timer = oritimer;
	}
	
	// Update is called once per frame
	void Update () {
		// loadScene is never set back to false, so a load coroutine starts only once, on the first
		// frame.
		if (!loadScene) {
			loadScene = true;
			loadingText.text = "Loading";
            if (!isForce)
            {
                StartCoroutine(LoadNewScene());
            } else
            {
                StartCoroutine(LoadNewSceneAwal());
            }            
		}
		if (loadScene) {
			timer -= Time.deltaTime;
			// Every 0.5 s the label gains one dot, up to three, then wraps back to plain
			// "Loading".
			if (timer <= 0) {
				if (loadingText.text == "Loading") {
					loadingText.text = "Loading.";
				} else if (loadingText.text == "Loading.") {
					loadingText.text = "Loading..";
				} else if (loadingText.text == "Loading..") {
					loadingText.text = "Loading...";
				} else if (loadingText.text == "Loading...") {
					loadingText.text = "Loading";
				}
				timer = oritimer;
			}
		}
	}

    IEnumerator LoadNewScene()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(SetUpGame.nextSceneLoad);
        // While activation is held back, Unity stops reporting progress at 0.9, so 0.9 is treated
        // as fully loaded and activation is then allowed.
        async.allowSceneActivation = false;
        while (!async.isDone)
        {
            Vector3 progress = loadingBar.rectTransform.localScale;
            // Dividing by 0.9 stretches that range to the bar's full width; progress 0.45 gives an
            // x scale of 0.5.
            progress.x = async.progress / 0.9f;
            loadingBar.rectTransform.localScale = progress;
            if (async.progress == 0.9f)
            {
                async.allowSceneActivation = true;
            }

            yield return null;
        }
    }

    IEnumerator LoadNewSceneAwal()
    {
        AsyncOperation async = SceneManager.LoadSceneAsync(scene);
        async.allowSceneActivation = false;
        while (!async.isDone)
        {
            Vector3 progress = loadingBar.rectTransform.localScale;
            progress.x = async.progress / 0.9f;
            loadingBar.rectTransform.localScale = progress;
            if (async.progress == 0.9f)
            {
                async.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
