/*
 * Runs the closing scene, where FinalScene counts steps: one from Tube1, and one each from B1 and
 * B2, which count only after Tube2 has set TubeIn. When Update sees FinalScene at 3, it brings in
 * ButtonObject, plays the Yahoo sound and fireworks, and raises FinalScene to 4 so this happens
 * once. RePlay, RateUs and Home each wait a second in a coroutine before loading a scene or
 * opening a web page.
 */
using UnityEngine;
using System.Collections;

public class FinalScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.FinalScene=0;
		
		GameManager.Instance.balltwo=false;

		GameManager.Instance.TubeIn=false;

		GameObject.Find("Fireworks").renderer.sortingOrder =50;
		AdsHandler.Instance.ShowChartboost();
	}
	void Tube1()
	{
		
		Destroy(GameObject.Find("T1").GetComponent<tk2dButton>());
		GameObject.Find("T1").renderer.sortingOrder=0;
		GameObject.Find("Tube1").renderer.sortingOrder=5;
		GameManager.Instance.balltwo=true;
		// Tube1 is not gated on TubeIn, so its count can come at any point; Tube1, Tube2, B1, B2
		// in that order gives FinalScene 1, 1, 2, 3.
		GameManager.Instance.FinalScene=GameManager.Instance.FinalScene + 1;
		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.842f,"y",-1.2f,"Delay",1f,"time",2f,"easetype",iTween.EaseType.spring));
	}

	void Tube2()
	{
		GameObject.Find("T2").renderer.sortingOrder=0;
		GameObject.Find("Tube2").renderer.sortingOrder=5;
		GameManager.Instance.TubeIn=true;
		Destroy(GameObject.Find("T2").GetComponent<tk2dButton>());
		// Tube2 leaves FinalScene alone; it only opens the gate for B1 and B2 and clears the
		// balltwo flag that Tube1 set.
		GameManager.Instance.balltwo=false;
		}

	void B1()
	{
		// Until Tube2 has run, this does nothing at all, and Boy1 keeps its button.
		if(GameManager.Instance.TubeIn==true)
		{
		Destroy(GameObject.Find("Boy1").GetComponent<tk2dButton>());
		GameObject.Find("HandIndicator").renderer.sortingOrder=0;
		GameObject.Find("BoyHead1").renderer.sortingOrder=6;
		GameObject.Find("BoyBall1").renderer.sortingOrder=7;
		GameObject.Find("BoyBottom1").renderer.sortingOrder=4;
		GameObject.Find("Boy1").renderer.sortingOrder=0;
		
		GameObject.Find("Ey1").renderer.sortingOrder=0;
		GameManager.Instance.FinalScene=GameManager.Instance.FinalScene + 1;}
	}
	void B2()
	{
		if(GameManager.Instance.TubeIn==true)
		{
		Destroy(GameObject.Find("Boy2").GetComponent<tk2dButton>());
	
		GameObject.Find("BoyHead2").renderer.sortingOrder=6;

		GameObject.Find("BoyBottom2").renderer.sortingOrder=4;
		GameObject.Find("Boy2").renderer.sortingOrder=0;
		GameObject.Find("Ey2").renderer.sortingOrder=0;
			GameManager.Instance.FinalScene=GameManager.Instance.FinalScene + 1;
		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",-3.126851f,"y",-0.73f,"Delay",1f,"time",2f,"easetype",iTween.EaseType.spring));
		}
	}

	IEnumerator RePlayNow()
	{
		yield return new WaitForSeconds(1f);
		// Loads build index 1 after the wait, while Home loads index 0.
		Application.LoadLevel(1);
	}
	void RePlay()
	{
	StartCoroutine("RePlayNow");
		GameObject.Find("ClickSound").audio.Play ();
	}

	IEnumerator RateNow()
	{
		yield return new WaitForSeconds(1f);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.pool.party.and.bonfire");
			}
	void RateUs()
	{
	StartCoroutine("RateNow");
		
		GameObject.Find("ClickSound").audio.Play ();
	}
	IEnumerator HomeNow()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(0);
	}
	void Home()
	{
	StartCoroutine("HomeNow");
		GameObject.Find("ClickSound").audio.Play ();
	}
	void playPart()
	{
		GameObject.Find("Fireworks").particleEmitter.Emit (200);
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel -1);
			
		}
		if (GameManager.Instance.FinalScene == 3)
		{

			// When this tween ends, playPart emits another 200 particles, on top of the 200
			// emitted below.
			iTween.MoveTo(GameObject.Find("ButtonObject"),iTween.Hash("x",-1.02f,"y",1.82f,"Delay",1f,"time",2f,"easetype",iTween.EaseType.spring,"oncomplete","playPart","oncompletetarget", gameObject));
			GameManager.Instance.balltwo=false;
			GameManager.Instance.TubeIn=false;
			GameObject.Find("Yahoo").audio.Play ();
			GameObject.Find("Fireworks").particleEmitter.Emit(200);
			// FinalScene 4 stops this block from repeating the tween, sound and fireworks on later
			// frames.
			GameManager.Instance.FinalScene=GameManager.Instance.FinalScene +1;
		}
	}
	
}
