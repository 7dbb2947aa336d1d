/*
 * Handles the title screen buttons. Start activates the Google Play Games platform and signs the
 * local user in, ignoring the result. Each button method begins loading Main asynchronously and
 * sets GameManager.loadOnStart to its own mode value (-1, 0, 1 or 2). It then shows "Loading..."
 * in the title text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GooglePlayGames;

public class StartMenu : MonoBehaviour {

	void Start () {
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate (success => {

		});
	}

	public void StartNew () {
		SceneManager.LoadSceneAsync ("Main");
		GameManager.loadOnStart = -1;
		GameObject.Find ("TitleText").GetComponent<Text>().text = "Loading...";
	}

	public void Continue (){
		SceneManager.LoadSceneAsync ("Main");
		GameManager.loadOnStart = 0;
		GameObject.Find ("TitleText").GetComponent<Text>().text = "Loading...";
	}

	public void Load () {
		SceneManager.LoadSceneAsync ("Main");
		GameManager.loadOnStart = 1;
		GameObject.Find ("TitleText").GetComponent<Text>().text = "Loading...";
	}

	public void SandBoxStart () {
		SceneManager.LoadSceneAsync ("Main");
		GameManager.loadOnStart = 2;
		GameObject.Find ("TitleText").GetComponent<Text>().text = "Loading...";
	}
}
