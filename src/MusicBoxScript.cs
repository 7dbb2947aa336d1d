/*
 * Plays clips loaded from the Resources Music folder. The first clip starts in Start, and a
 * coroutine checks every two seconds and picks a random clip once playback has stopped.
 */
using UnityEngine;
using System.Collections;

public class MusicBoxScript : MonoBehaviour {

    public AudioSource audio;
    private Object[] myMusic;    

    void Awake (){
        audio = GetComponent <AudioSource>();
	myMusic = Resources.LoadAll("Music", typeof(AudioClip));
	audio.clip = myMusic[0] as AudioClip;
    }

    void Start (){
        audio.Play();
        StartCoroutine ("AudioCheck");
    }

    void playRandomMusic () {
	// Integer Random.Range excludes its upper bound, so the index stays within 0 to Length-1; the
	// same clip may repeat.
	audio.clip = myMusic[Random.Range (0, myMusic.Length)] as AudioClip;
	audio.Play ();
    }

    IEnumerator AudioCheck () {
        while (true) {
			yield return new WaitForSeconds (2f);
		    if (!audio.isPlaying) {
		        playRandomMusic ();
		    }
		}
    }
}
