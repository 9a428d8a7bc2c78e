/*
 * Title screen: Start makes sure BGSound is playing and pulses Text1 and Text2, Play loads the
 * next scene after a second, and Escape quits the application.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	void Start()
	{


		// Checking isPlaying keeps a return to the menu from restarting BGSound from the
		// beginning.
		if (!GameObject.Find("BGSound").audio.isPlaying)
		{
			GameObject.Find("BGSound").audio.Play();
		}



		
		// pingPong looping scales each text up to 1.1 and back, with no end.
		iTween.ScaleTo(GameObject.Find("Text2"),iTween.Hash("scale",new Vector3(1.1f ,1.1f,0f), "Time", 1f,"easetype",iTween.EaseType.easeOutBounce,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("Text1"),iTween.Hash("scale",new Vector3(1.1f ,1.1f,0f), "Time", 1f,"easetype",iTween.EaseType.easeInOutCubic,"looptype",iTween.LoopType.pingPong));

	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
			
		}
	}
	IEnumerator PlayNow()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel (Application.loadedLevel +1);
	}

	void Play()
	{

		StartCoroutine("PlayNow");
GameObject.Find("ClickSound").audio.Play ();
		
	}


	void More()
	{

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
		GameObject.Find("ClickSound").audio.Play ();

	}



}
