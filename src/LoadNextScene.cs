/*
 * Loads the Main scene 45 seconds after start, or earlier when SkipTutorial is called. It sets
 * GameManager.loadOnStart to -1, the same value StartMenu.StartNew uses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadNextScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine ("WaitForVid");
	}

	IEnumerator WaitForVid (){
		yield return new WaitForSeconds (45f);
		SkipTutorial ();
	}

	public void SkipTutorial (){
		GameObject.Find ("SkipText").GetComponent<Text>().text = "Loading...";
		SceneManager.LoadSceneAsync ("Main");
		GameManager.loadOnStart = -1;
	}
}
