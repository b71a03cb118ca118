/*
 * Keeps one loading screen across scene loads: a duplicate destroys its own object, and StartLoad,
 * ignored while a load runs, shows the canvas group, waits a frame, loads the scene asynchronously
 * and hides the canvas when it ends.
 */
using UnityEngine;
using System.Collections;

public class LoadingManager : MonoBehaviour {

	public static LoadingManager instance;

	public CanvasGroup LoadingCanvasGroup;

	bool loading;

	void Awake () {
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad (gameObject);
		ShowCanvas (false);
	}

	public void StartLoad (string scene) {
		if (loading)
			return;
		StartCoroutine (LoadScene (scene));
	}

	IEnumerator LoadScene (string scene) {
		loading = true;
		ShowCanvas (true);
		// let the loading canvas draw before the load starts
		yield return null;
		AsyncOperation async = Application.LoadLevelAsync (scene);
		yield return async;
		ShowCanvas (false);
		loading = false;
	}

	void ShowCanvas (bool show) {
		if (LoadingCanvasGroup == null)
			return;
		LoadingCanvasGroup.alpha = show ? 1 : 0;
		LoadingCanvasGroup.blocksRaycasts = show;
	}
}
