using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class loadingScript : MonoBehaviour {

	bool loadScene;
	private string LoadingSceneName ;


	//UI Elemente
	public Text loadingText;
	public Slider slider;
	private savepoint save; 


	void Start () {
		save = (savepoint)FindObjectOfType(typeof(savepoint));
		LoadingSceneName = save.getNextSceneToLoad();
	}

	// Update is called once per frame
	void Update () {
		if (loadScene == false) {

			loadScene = true;
			StartCoroutine (LoadNewScene (LoadingSceneName));
		}

	}

	public void loadWithBar(string sceneName){
		loadScene = true;
		StartCoroutine (LoadNewScene (sceneName));
	}

	//asynchrone Methode zum Nachladen einer neuen Scene
	IEnumerator LoadNewScene(string sceneName) {

		AsyncOperation async = SceneManager.LoadSceneAsync(sceneName);
		//UI Elemente aktualisieren, solange die Szene geladen wird
		while (!async.isDone) {

			float progress = Mathf.Clamp01(async.progress / 0.9f);
			slider.value = progress;
			yield return null;
		}
	}


}
