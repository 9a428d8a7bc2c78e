/*
 * Resets the shared PoolCleanProgress counter when the scene starts. When the counter reaches 7,
 * Update slides the next button in, plays the Yahoo sound and bursts 75 fireworks when the slide
 * ends. Next loads the following build index after a one-second wait.
 */
using UnityEngine;
using System.Collections;

public class PoolCleanup : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GameManager.Instance.PoolCleanProgress = 0;
		GameObject.Find ("Fireworks").renderer.sortingOrder = 50;
	}
	
	// Update is called once per frame
	void Update () {

		if (GameManager.Instance.PoolCleanProgress == 7) {
			iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 4.00564f, "Time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "particles", "oncompletetarget", gameObject));
			GameObject.Find("Yahoo").audio.Play();
			// Moving to 8 makes the block above run on a single frame instead of restarting the
			// tween every frame.
			GameManager.Instance.PoolCleanProgress = 8;
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel (Application.loadedLevel - 1);		
		}
	}

	void particles(){
		GameObject.Find("Fireworks").particleEmitter.Emit(75);
	}
	
	IEnumerator PlayNow() {
		yield return new WaitForSeconds(1);
		Application.LoadLevel (Application.loadedLevel + 1);
	}

	void Next(){
		StartCoroutine ("PlayNow");
		GameObject.Find("ClickSound").audio.Play();
	}
}
