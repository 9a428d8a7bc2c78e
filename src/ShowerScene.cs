/*
 * Runs a two-boy bath sequence as a step counter, GameManager.Instance.BathProgress, which
 * RemoveShirt1/2, TakeBath1/2, StartShower, Stop, the coroutines and Update each advance only from
 * the value they expect. The methods act at once, the coroutines advance after a one- to
 * three-second wait, and Update moves on when a frame condition holds, such as a soap animation
 * having ended. The Shirt11check, Shirt22check and Shirt2c flags gate the shirt and second-bath
 * steps alongside the counter. Next shows an interstitial ad, sets TimerObject to 60 and loads the
 * next build index a second later.
 */
using UnityEngine;
using System.Collections;

public class ShowerScene : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Resets the counter and flags so the scene starts at step 0 with only the first shirt
		// removable. Boy1 then slides to x=0, and the hand follows a second later.
		GameManager.Instance.BathProgress = 0;
		GameManager.Instance.Shirt11check = true;
		GameManager.Instance.Shirt22check = false;
		GameManager.Instance.Shirt2c = false;
		GameObject.Find ("Fireworks").renderer.sortingOrder = 50;
		GameManager.Instance.BathProgress = 0;
		// Order 6 draws the water, sparkle and bubble effects above the sprites this class keeps
		// at orders 0 to 3, and below the hand at 10.
		GameObject.Find ("WaterParticle").renderer.sortingOrder = 6;
		GameObject.Find ("SparkleParticles").renderer.sortingOrder = 6;
		GameObject.Find ("SoapBubbles").renderer.sortingOrder = 6;

		iTween.MoveTo(GameObject.Find("Boy1"), iTween.Hash("x", 0f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", 0.7f, "Time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear));
	}


	void StartShower(){

		if (GameManager.Instance.BathProgress == 2) {

			Debug.Log(GameManager.Instance.BathProgress);
			GameObject.Find("WaterParticle").particleSystem.Play();
			// Time 0 snaps the hand to x=-10 at once, and the tween below brings it back after its
			// delay.
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -10f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -0.9197493f, "y", 0.8765382f, "Time", 0f, "Delay", 2f, "easetype", iTween.EaseType.linear));
			// Order 3 puts Soap1 above Boy01, which TakeBath1 set to order 2.
			GameObject.Find ("Soap1").renderer.sortingOrder = 3;
			GameObject.Find("Shower").audio.Play();
			GameObject.Find ("ClickSound").audio.Play ();
			// Progress stays 2 for the two seconds until WaitFor sets 3, so Stop ignores clicks
			// until then; a second tap's WaitFor finds progress moved on and leaves it. The hand's
			// return tween uses the same 2s delay.
			StartCoroutine ("WaitFor");
		}

		// Step 6 starts the soap-removal animation and moves to 7 at once. Update then waits for
		// that animation to stop before moving to 8.
		if (GameManager.Instance.BathProgress == 6) {

			Debug.Log(GameManager.Instance.BathProgress);
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -10f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find("WaterParticle").particleSystem.Play();
			GameObject.Find("Soap1").GetComponent<tk2dSpriteAnimator>().Play("RemoveSoap");
			GameManager.Instance.BathProgress = 7;
			GameObject.Find("Shower").audio.Play();
		}

		// Step 17 is the second soap rinse. Unlike step 6, it keeps 17 for two seconds until
		// WaitFor2 sets 18, and only then does Update check the animation.
		if (GameManager.Instance.BathProgress == 17) {
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -10f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find("WaterParticle").particleSystem.Play();
			GameObject.Find("Soap2").GetComponent<tk2dSpriteAnimator>().Play("RemoveSoap");
			GameObject.Find("Shower").audio.Play();
			StartCoroutine ("WaitFor2");
		}

		// TakeBath2 sets step 13. This rinse mirrors step 2: Soap2 is shown at order 3, and
		// WaitFor3 moves to 14 after two seconds.
		if (GameManager.Instance.BathProgress == 13) {
			GameObject.Find("WaterParticle").particleSystem.Play();
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -10f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -0.9197493f, "y", 0.8765382f, "Time", 0f, "Delay", 2f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("Soap2").renderer.sortingOrder = 3;
			GameObject.Find("Shower").audio.Play();
			StartCoroutine ("WaitFor3");
		}
	}

	/// <summary>
	/// Each block sets a value that no later block tests, so one call advances at most one step.
	/// For example, 8 becomes 9, and the checks for 14 and 19 then fail.
	/// </summary>
	void Stop(){
		if (GameManager.Instance.BathProgress == 3) {

			Debug.Log(GameManager.Instance.BathProgress);
			// Adds a Drag component to Soap. After 4, the next step this class reacts to is
			// StartShower at 6.
			GameObject.Find("Soap").AddComponent<Drag>();
			GameObject.Find("WaterParticle").particleSystem.Stop();
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", 3.758172f, "y", -2.512713f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 4;
			GameObject.Find("Shower").audio.Stop();
		}

		if (GameManager.Instance.BathProgress == 8) {

			Debug.Log(GameManager.Instance.BathProgress);
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", 12f, "y", -2.512713f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find("WaterParticle").particleSystem.Stop();
			GameManager.Instance.BathProgress = 9;
			// Bubbles stop one second later, and moveBoy1 sets 10 after three seconds. Update
			// emits sparkles for those three seconds.
			StartCoroutine("stopParticles");
			StartCoroutine("moveBoy1");
			GameObject.Find("Shower").audio.Stop();
		}



		if (GameManager.Instance.BathProgress == 14) {

			Debug.Log(GameManager.Instance.BathProgress);
			// As at step 3, Soap gets a Drag component. After 15, StartShower next reacts at 17.
			GameObject.Find("Soap").AddComponent<Drag>();
			GameObject.Find("WaterParticle").particleSystem.Stop();
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", 3.758172f, "y", -2.512713f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 15;
			GameObject.Find("Shower").audio.Stop();
		}

		if (GameManager.Instance.BathProgress == 19) {

			Debug.Log(GameManager.Instance.BathProgress);
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", 12f, "y", -2.512713f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find("WaterParticle").particleSystem.Stop();
			GameObject.Find("Shower").audio.Stop();
			// This mirrors step 8 for the second boy. Update emits sparkles while the counter is
			// 20, until moveBoy2 sets 21 three seconds later.
			StartCoroutine ("stopParticles");
			GameManager.Instance.BathProgress = 20;
			StartCoroutine ("moveBoy2");
		}

		// The click sound plays on every call, including taps at steps where no block matches.
		GameObject.Find ("ClickSound").audio.Play ();
	}

	void RemoveShirt1(){
		// Needs step 0 and Shirt11check. Clearing the flag makes a second tap during the
		// one-second wait do nothing, and setting Shirt22check arms the second shirt.
		if (GameManager.Instance.BathProgress == 0 && GameManager.Instance.Shirt11check == true) {

			Debug.Log(GameManager.Instance.BathProgress);
			Destroy(GameObject.Find("Shirt1").GetComponent<tk2dButton>());
			// Order 0 drops the hand under the other sprites during the wait, and addToGamePlay
			// raises it back to 10.
			GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;
			GameObject.Find("Shirt1").renderer.sortingOrder = 0;
			GameManager.Instance.Shirt11check = false;
			GameManager.Instance.Shirt22check = true;
			StartCoroutine("addToGamePlay");
		}
		// Unlike in RemoveShirt2, the click plays even when the shirt is not removed.
		GameObject.Find ("ClickSound").audio.Play ();
	}

	void RemoveShirt2(){
		// Update sets step 11 once Boy2 slides in. Shirt22check was set by RemoveShirt1, and it is
		// cleared here so this block runs once.
		if (GameManager.Instance.BathProgress == 11 && GameManager.Instance.Shirt22check == true) {
			GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;

			Debug.Log(GameManager.Instance.BathProgress);
			Destroy(GameObject.Find("Shirt2").GetComponent<tk2dButton>());
			GameObject.Find("Shirt2").renderer.sortingOrder = 0;
			GameObject.Find ("ClickSound").audio.Play ();
			GameManager.Instance.Shirt22check = false;
			StartCoroutine("addToGamePlay2");
		}
	}

	void TakeBath1(){
		// addToGamePlay sets step 1. Moving to 2 here lets StartShower begin the first rinse.
		if (GameManager.Instance.BathProgress == 1) {

			Debug.Log(GameManager.Instance.BathProgress);
			// Swaps Boy1 for Boy01 by sorting order and removes Boy1's tk2dButton. Boy1 and Shirt1
			// then slide to x=10.
			GameObject.Find("Boy1").renderer.sortingOrder = 0;
			GameObject.Find("Boy01").renderer.sortingOrder = 2;
			Destroy(GameObject.Find("Boy1").GetComponent<tk2dButton>());
			iTween.MoveTo(GameObject.Find("Boy1"), iTween.Hash("x", 10f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("Shirt1"), iTween.Hash("x", 10f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -3.248189f, "y", 0.8591914f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 2;
		}
		GameObject.Find ("ClickSound").audio.Play ();
	}

	void TakeBath2(){
		// This is gated by Shirt2c rather than the counter. addToGamePlay2 sets the flag together
		// with step 12, and clearing it here with the jump to 13 limits this block to one run.
		if (GameManager.Instance.Shirt2c == true) {

			Debug.Log(GameManager.Instance.BathProgress);
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x",-3.27f,"y", 0.9f, "Time", 0.5f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("Boy2").renderer.sortingOrder = 0;
			GameObject.Find ("Boy02").renderer.sortingOrder = 2;
			Destroy (GameObject.Find ("Boy2").GetComponent<tk2dButton> ());
			iTween.MoveTo (GameObject.Find ("Boy2"), iTween.Hash ("x", 10f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("Shirt2"), iTween.Hash ("x", 10f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("ClickSound").audio.Play ();
			GameManager.Instance.Shirt2c = false;
			GameManager.Instance.BathProgress = 13;
		}
	}

	IEnumerator addToGamePlay(){

		Debug.Log(GameManager.Instance.BathProgress);
		yield return new WaitForSeconds(1);
		GameManager.Instance.BathProgress = 1;
		GameObject.Find ("HandIndicator").renderer.sortingOrder = 10;
	}

	IEnumerator addToGamePlay2(){
		yield return new WaitForSeconds(1);
		Debug.Log(GameManager.Instance.BathProgress);
		GameObject.Find ("HandIndicator").renderer.sortingOrder = 10;
		// Shirt2c is the only value TakeBath2 tests. Step 12 is not checked anywhere in this
		// class.
		GameManager.Instance.Shirt2c = true;
		GameManager.Instance.BathProgress = 12;
	}

	IEnumerator stopParticles(){

		Debug.Log(GameManager.Instance.BathProgress);
		yield return new WaitForSeconds(1);
		GameObject.Find("SoapBubbles").particleSystem.Stop();
	}

	/// <summary>
	/// Three seconds after Stop at step 8, this hides Boy01 and sets 10, which Update turns into
	/// Boy2's entrance.
	/// </summary>
	IEnumerator moveBoy1(){

		Debug.Log(GameManager.Instance.BathProgress);
		yield return new WaitForSeconds(3);
		GameObject.Find ("Boy01").renderer.sortingOrder = 0;
		GameManager.Instance.BathProgress = 10;
	}

	IEnumerator moveBoy2(){

		Debug.Log(GameManager.Instance.BathProgress);
		yield return new WaitForSeconds(3);
		GameObject.Find ("Boy02").renderer.sortingOrder = 0;
		GameManager.Instance.BathProgress = 21;
	}

	// Update is called once per frame
	void Update () {

		// Reissues the hand tween on every frame while progress is 13, until the shower is on and
		// StartShower has moved the hand.
		if (GameManager.Instance.BathProgress == 13 && !GameObject.Find("Shower").audio.isPlaying) {
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x",-3.27f,"y", 0.9f, "Time", 0.5f, "Delay", 0f, "easetype", iTween.EaseType.linear));
		}

		// At step 7 this waits for Soap1's RemoveSoap animation to stop. The hand then jumps to a
		// fixed spot, and step 8 lets Stop end the first bath.
		if (!GameObject.Find ("Soap1").GetComponent<tk2dSpriteAnimator> ().IsPlaying ("RemoveSoap") && GameManager.Instance.BathProgress == 7) {
			Debug.Log(GameManager.Instance.BathProgress);
			GameObject.Find ("Soap1").renderer.sortingOrder = 0;
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -1.032993f, "y", 0.8630891f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 8;
		}

		// This is the same check for Soap2 at step 18, which WaitFor2 sets two seconds after the
		// second rinse starts.
		if (!GameObject.Find ("Soap2").GetComponent<tk2dSpriteAnimator> ().IsPlaying ("RemoveSoap") && GameManager.Instance.BathProgress == 18) {
			GameObject.Find ("Soap2").renderer.sortingOrder = 0;
			iTween.MoveTo(GameObject.Find("HandIndicator"), iTween.Hash("x", -1.032993f, "y", 0.8630891f, "Time", 0f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 19;
		}

		// This runs on every frame while progress stays 9, emitting one sparkle each frame until
		// moveBoy1, started once by Stop, moves it on.
		if (GameManager.Instance.BathProgress == 9) {
			GameObject.Find("SparkleParticles").particleEmitter.Emit(1);
		}

		// Step 10 runs once. Boy2 slides to x=0, the hand follows a second later, and step 11
		// opens RemoveShirt2.
		if (GameManager.Instance.BathProgress == 10) {
			iTween.MoveTo(GameObject.Find("Boy2"), iTween.Hash("x", 0f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo (GameObject.Find ("HandIndicator"), iTween.Hash ("x", 0.7f, "y", -0.08f, "Time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 11;
		}

		if (GameManager.Instance.BathProgress == 20) {
			GameObject.Find ("SparkleParticles").particleEmitter.Emit (1);
		}

		// Step 21 sets 22, so the block below runs on the same frame. The soap slides out while
		// the next button slides in and the Yahoo sound plays.
		if (GameManager.Instance.BathProgress == 21) {
			iTween.MoveTo(GameObject.Find("Soap"), iTween.Hash("x", 12f, "Time", 1f, "Delay", 0f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.BathProgress = 22;
		}

		if (GameManager.Instance.BathProgress == 22) {
			// Setting 23 stops this block from repeating. The oncomplete callback calls particles
			// on this object when the button tween ends, which emits 75 fireworks.
			iTween.MoveTo(GameObject.Find("NextButton"), iTween.Hash("x", 4.00564f, "Time", 1f, "Delay", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "particles", "oncompletetarget", gameObject));
			GameManager.Instance.BathProgress = 23;
			GameObject.Find("Yahoo").audio.Play();
			// Clearing both flags leaves neither shirt step able to pass its check.
			GameManager.Instance.Shirt11check = false;
			GameManager.Instance.Shirt22check = false;
		}

		if (Input.GetKeyDown (KeyCode.Escape)) {
			// Loads the scene one build index back. GetKeyDown is true only on the frame the key
			// goes down, so a held key goes back once.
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

	IEnumerator WaitFor(){
		yield return new WaitForSeconds(2);
		if (GameManager.Instance.BathProgress == 2) {
			GameManager.Instance.BathProgress = 3;
		}
	}

	IEnumerator WaitFor2(){
		yield return new WaitForSeconds(2);
		if (GameManager.Instance.BathProgress == 17) {
			GameManager.Instance.BathProgress = 18;
		}
	}

	/// <summary>
	/// Like WaitFor, this changes the counter only if it is still 13 after the wait. That keeps
	/// Stop from acting at 14 during the first two seconds of the rinse.
	/// </summary>
	IEnumerator WaitFor3(){
		yield return new WaitForSeconds(2);
		if (GameManager.Instance.BathProgress == 13) {
			GameManager.Instance.BathProgress = 14;
		}
	}

	void Next(){
		StartCoroutine ("PlayNow");
		GameObject.Find("ClickSound").audio.Play();
		AdsHandler.Instance.ShowAdmobInterstitial ();
		// TimerObject is reset to 60 on the shared GameManager before PlayNow loads the next
		// scene.
		GameManager.Instance.TimerObject = 60;
	}
}
