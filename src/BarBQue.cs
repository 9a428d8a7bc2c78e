/*
 * Runs a step-by-step grilling scene in which every scene object is reached by name through
 * GameObject.Find, so each name used must exist in the scene. Selectmatch, StartFire and SetOn
 * each take the tk2dButton off one object and move HandIndicator or the match on. SetOn's tween
 * ends in FireOnScene and FireOnScene's tween ends in BakeHere, because iTween calls an oncomplete
 * method by name on oncompletetarget. Update then drives four lanes, one per kabab, each held in
 * the GameManager.Instance fields Food, FoodProgress and pauseanim with suffix none, 1, 2 or 3. A
 * finished lane brings in the next skewer with a Drag component, and the last lane brings in
 * NextButton.
 */
using UnityEngine;
using System.Collections;

public class BarBQue : MonoBehaviour {
	/// <summary>
	/// Each lane in Update starts from its all-zero state, so these twelve counters are cleared
	/// before the first frame; Reset reloads the scene and so comes through here again.
	/// </summary>
	void Start () {
		GameObject.Find("Fireworks").renderer.sortingOrder =50;

		GameManager.Instance.Food=0;
		
		GameManager.Instance.pauseanim=0;
		
		GameManager.Instance.FoodProgress=0;

		GameManager.Instance.Food1=0;
		
		GameManager.Instance.pauseanim1=0;
		
		GameManager.Instance.FoodProgress1=0;

		GameManager.Instance.Food2=0;
		
		GameManager.Instance.pauseanim2=0;
		
		GameManager.Instance.FoodProgress2=0;

		GameManager.Instance.Food3=0;
		
		GameManager.Instance.pauseanim3=0;
		
		GameManager.Instance.FoodProgress3=0;

		GameObject.Find ("Smoke").renderer.sortingOrder=7;

		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.496311f,"y",-2.806306f,"Time",1f,"Delay",0f,"easetype",iTween.EaseType.linear));
	}
	void Selectmatch()

	{
		// Destroying the tk2dButton takes button input off Match before MatchBig is raised to
		// order 6 and Match dropped to 0.
		Destroy(GameObject.Find("Match").GetComponent<tk2dButton>());
		GameObject.Find ("Match").renderer.sortingOrder=0;
		GameObject.Find ("MatchBig").renderer.sortingOrder=6;
		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",-1.649044f,"y",-2.085176f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		GameObject.Find ("ClickSound").audio.Play ();
	}
	void StartFire()
	{
		// Same pattern as Selectmatch: MatchBig loses its button, MatchStick is shown at order 7,
		// and HandIndicator is moved and turned 90 degrees about z with Time 0.
		Destroy(GameObject.Find("MatchBig").GetComponent<tk2dButton>());
		GameObject.Find ("MatchStick").renderer.sortingOrder=7;
		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",-1.909879f,"y",0.2623332f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("HandIndicator"),iTween.Hash("rotation",new Vector3(0f,0f,90f),"time",0f,"Delay",0f));
		GameObject.Find ("ClickSound").audio.Play ();
	}
	void SetOn()
	{	
		// HandIndicator drops to order 0 while the match moves; BakeHere raises it to 3 again.
		Destroy(GameObject.Find("MatchStick").GetComponent<tk2dButton>());
		GameObject.Find ("HandIndicator").renderer.sortingOrder=0;
		// The Delay values stagger the two MatchStick tweens, 0.5 and then 1.5, so the second
		// starts after the first's 0.5 second run; only the second names FireOnScene as its
		// oncomplete.
		iTween.MoveTo(GameObject.Find("MatchStick"),iTween.Hash("x",-3.196397f,"y",-2.949799f,"Time",0.5f,"Delay",0.5f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("MatchStick"),iTween.Hash("x",-2.529167f,"y",-1.35425f,"Time",1f,"Delay",1.5f,"easetype",iTween.EaseType.linear,"oncomplete","FireOnScene", "oncompletetarget",gameObject));
		GameObject.Find ("ClickSound").audio.Play ();
		// waitFire runs alongside the tweens: one second in, it emits smoke and shows MatchFire at
		// order 8, and FireOnScene, when the second tween ends, drops MatchFire back to 0.
		StartCoroutine ("waitFire");
	}
	void FireOnScene()
	{
		GameObject.Find ("MatchStick").renderer.sortingOrder=0;
		GameObject.Find ("MatchFire").renderer.sortingOrder=0;
		GameObject.Find ("MatchBig").renderer.sortingOrder=0;
		GameObject.Find ("Fire").GetComponent<tk2dSpriteAnimator> ().Play ();
		// When Skewer1 reaches the grill position, iTween calls BakeHere on this object.
		iTween.MoveTo(GameObject.Find("Skewer1"),iTween.Hash("x",0.557716f,"y",1.215462f,"Time",1f,"Delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","BakeHere","oncompletetarget",gameObject));
		GameObject.Find ("FireSound").audio.Play ();
	}
	IEnumerator waitFire()

	{
		yield return new WaitForSeconds (1f);
		// Emit(12) spawns twelve particles at once from the legacy ParticleEmitter on Smoke.
		GameObject.Find ("Smoke").particleEmitter.Emit (12);
		GameObject.Find ("MatchFire").renderer.sortingOrder=8;

	}
	void BakeHere()
	{
		// Called as Skewer1's oncomplete; it shows HandIndicator again at order 3 and, with Time
		// 0, places it at its next target.
		GameObject.Find ("HandIndicator").renderer.sortingOrder=3;
		iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",-1.926825f,"y",2.353693f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
	}
	IEnumerator RemoveSkr()
	{
		// Started by Update for lane 0 when Food and FoodProgress are both 2; after two seconds
		// Kabab1 is parented to Plate1 and Skewer1 slides off to x 13.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Kabab1").transform.parent = GameObject.Find ("Plate1").transform;
		// transform.position is in world space, so the parent change does not shift it; the y
		// values 0, -0.152, -0.352 and -0.5 in the four RemoveSkr methods stack the kababs down
		// Plate1, and the Vector2 sets z to 0.
		GameObject.Find ("Kabab1").transform.position = new Vector2(1.975f,0f);
		iTween.MoveTo(GameObject.Find("Skewer1"),iTween.Hash("x",13f,"Time",0.5f,"Delay",0f,"easetype",iTween.EaseType.linear));


		Debug.Log ("RemoveSkrew");

	}
	/// <summary>
	/// Lane 1 copy of RemoveSkr, for Kabab2 and Skewer2.
	/// </summary>
	IEnumerator RemoveSkr1()
	{
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Kabab2").transform.parent = GameObject.Find ("Plate1").transform;
		GameObject.Find ("Kabab2").transform.position = new Vector2(1.975f,-0.152f);
		iTween.MoveTo(GameObject.Find("Skewer2"),iTween.Hash("x",13f,"Time",0.5f,"Delay",0f,"easetype",iTween.EaseType.linear));
		
		
		Debug.Log ("RemoveSkrew");
		
	}
	/// <summary>
	/// Lane 2 copy, for Kabab4 and Skewer4.
	/// </summary>
	IEnumerator RemoveSkr2()
	{
		Debug.Log ("RemoveSkwer4");
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Kabab4").transform.parent = GameObject.Find ("Plate1").transform;
		GameObject.Find ("Kabab4").transform.position = new Vector2(1.975f,-0.352f);
		iTween.MoveTo(GameObject.Find("Skewer4"),iTween.Hash("x",13f,"Time",0.5f,"Delay",0f,"easetype",iTween.EaseType.linear));
		
		
		Debug.Log ("RemoveSkre4w");
		
	}
	/// <summary>
	/// Lane 3 copy, for Kabab5 and Skewer5.
	/// </summary>
	IEnumerator RemoveSkr3()
	{
		Debug.Log ("RemoveSkwer5");
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Kabab5").transform.parent = GameObject.Find ("Plate1").transform;
		GameObject.Find ("Kabab5").transform.position = new Vector2(1.975f,-0.5f);
		iTween.MoveTo(GameObject.Find("Skewer5"),iTween.Hash("x",13f,"Time",0.5f,"Delay",0f,"easetype",iTween.EaseType.linear));
		
		
		Debug.Log ("RemoveSkre5w");
		
	}
	/// <summary>
	/// Started once when pauseanim reaches 1; four seconds later it plays KababAnim2, the clip that
	/// Update's IsPlaying check waits for before moving lane 0 to FoodProgress 7.
	/// </summary>
	IEnumerator ReplayScene()
	{
		yield return new WaitForSeconds (4f);
		GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Play("KababAnim2");
		Debug.Log("Replay1");
	}
	IEnumerator ReplayScene1()
	{
		yield return new WaitForSeconds (4f);
		GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Play("KababAnim2");
		Debug.Log("Replay2");
	}
	/// <summary>
	/// Kabab4 and Kabab5 use KababAnim4 here, and Update's IsPlaying checks for those lanes name
	/// the same clip, so the two must change together.
	/// </summary>
	IEnumerator ReplayScene2()
	{
		yield return new WaitForSeconds (4f);
		GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Play("KababAnim4");
		Debug.Log("Replay4");
	}
	IEnumerator ReplayScene3()
	{
		yield return new WaitForSeconds (4f);
		GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Play("KababAnim4");
		Debug.Log("Replay5");
	}
	/// <summary>
	/// iTween oncomplete target of lane 0's hand tween; it moves FoodProgress off 0, and the lane
	/// then waits for FoodProgress 2, a value no method in this class writes.
	/// </summary>
	void PutItInPlate()
	{
		GameObject.Find ("HandIndicator").renderer.sortingOrder=3;
		GameManager.Instance.FoodProgress=1;
		}
	void PutItInPlate1()
	{
		GameObject.Find ("HandIndicator").renderer.sortingOrder=3;
		GameManager.Instance.FoodProgress1=1;
	}
	void PutItInPlate2()
	{
		GameObject.Find ("HandIndicator").renderer.sortingOrder=3;
		GameManager.Instance.FoodProgress2=1;
	}
	void PutItInPlate3()
	{
		GameObject.Find ("HandIndicator").renderer.sortingOrder=3;
		GameManager.Instance.FoodProgress3=1;
	}
	/// <summary>
	/// Waits waitTime seconds, then logs; it changes no state.
	/// </summary>
	IEnumerator WaitASec(float waitTime)

	{
		yield return new WaitForSeconds(waitTime);
		Debug.Log ("Waited a sec");
	}
	/// <summary>
	/// Assigned as each kabab's AnimationCompleted handler, so tk2dSpriteAnimator calls it with the
	/// animator and the finished clip; it only starts WaitASec(2) and logs, leaving the lane
	/// counters as they are.
	/// </summary>
	void Anim2(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		StartCoroutine(WaitASec(2));
		Debug.Log ("ani1");
	}
	/// <summary>
	/// Each frame checks every lane in a fixed order, and each branch moves its counters on so it
	/// fires once per value. Lane 0 traced: Food 1 with FoodProgress 0 plays KababAnim1 and sets
	/// Food 2; PutItInPlate later sets FoodProgress 1; at FoodProgress 2, RemoveSkr starts and
	/// FoodProgress becomes 3, and the FoodProgress 3 branch further down brings Skewer2 in and
	/// sets 8 in that same frame.
	/// </summary>
	void Update()
			
	{
		if(GameManager.Instance.Food==1 && GameManager.Instance.FoodProgress==0)
		{
			GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Play("KababAnim1");
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.812665f,"y",1.81948f,"Time",1f,"Delay",3f,"easetype",iTween.EaseType.linear,"oncomplete","PutItInPlate", "oncompletetarget",gameObject));
			// Moving Food to 2 stops this branch from replaying the clip and restarting the hand
			// tween on the next frame.
			GameManager.Instance.Food=2;
			// Plain assignment replaces any handler already on AnimationCompleted rather than
			// adding another one.
			GameObject.Find("Kabab1").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = Anim2;
		}
		if (GameManager.Instance.Food == 2 && GameManager.Instance.FoodProgress == 2)
		{
			
			StartCoroutine("RemoveSkr");
			GameManager.Instance.FoodProgress=3;
			// Moves HandIndicator to x 12 at once, leaving y unchanged.
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
			GameManager.Instance.Food=3;
		}
		// Moving pauseanim to 2 right after starting ReplayScene starts the coroutine only once,
		// and the value 2 arms the IsPlaying check below.
		if (GameManager.Instance.pauseanim == 1)
		{
			StartCoroutine("ReplayScene");
			GameManager.Instance.pauseanim = 2;
		}
		// While FoodProgress stays 7, this issues the ReSetButton tween toward (0, 0) again on
		// every frame.
		if (GameManager.Instance.FoodProgress == 7)
		{
			iTween.MoveTo(GameObject.Find("ReSetButton"),iTween.Hash("x",0f,"y",0f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		}
		if ( GameManager.Instance.FoodProgress==3)
		{
			// Brings the next skewer onto the grill and gives it a Drag component; setting 8 keeps
			// this branch from adding another Drag on each later frame.
			iTween.MoveTo(GameObject.Find("Skewer2"),iTween.Hash("x",0.557716f,"y",1.215462f,"Time",1f,"Delay",2f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"y",1.81948f,"Time",1f,"Delay",5f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("Skewer2").AddComponent<Drag> ();
			GameManager.Instance.FoodProgress=8;
		}
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// GetKeyDown is true only on the frame the key goes down. It loads the scene one index
			// lower, so this scene must not sit at index 0.
			Application.LoadLevel(Application.loadedLevel -1);
			
		}
		// FoodProgress becomes 7 only while KababAnim2 plays after ReplayScene has run (pauseanim
		// 2); moving pauseanim to 3 makes this a one-time change, and the ReSetButton branch above
		// sees 7 on the next frame.
		if (GameObject.Find("Kabab1").GetComponent<tk2dSpriteAnimator>().IsPlaying("KababAnim2"))
		{
			if(GameManager.Instance.pauseanim == 2)
			{
				
				GameManager.Instance.FoodProgress = 7;
				GameManager.Instance.pauseanim = 3;
			}
		}


		// Lanes 1 to 3 repeat lane 0 with the suffixed fields and their own objects: lane 1 uses
		// Kabab2 and brings in Skewer4, and lane 2 uses Kabab4 and brings in Skewer5.
		if(GameManager.Instance.Food1==1 && GameManager.Instance.FoodProgress1==0)
		{
			GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Play("KababAnim1");
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.812665f,"y",1.81948f,"Time",1f,"Delay",3f,"easetype",iTween.EaseType.linear,"oncomplete","PutItInPlate1", "oncompletetarget",gameObject));
			GameManager.Instance.Food1=2;
			GameObject.Find("Kabab2").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = Anim2;
		}
		if (GameManager.Instance.Food1 == 2 && GameManager.Instance.FoodProgress1 == 2)
		{
			
			StartCoroutine("RemoveSkr1");
			GameManager.Instance.FoodProgress1=3;
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
			GameManager.Instance.Food1=3;
		}
		if (GameManager.Instance.pauseanim1 == 1)
		{
			StartCoroutine("ReplayScene1");
			GameManager.Instance.pauseanim1 = 2;
		}
		if (GameManager.Instance.FoodProgress1 == 7)
		{
			iTween.MoveTo(GameObject.Find("ReSetButton"),iTween.Hash("x",0f,"y",0f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		}
		if ( GameManager.Instance.FoodProgress1==3)
		{
			iTween.MoveTo(GameObject.Find("Skewer4"),iTween.Hash("x",0.557716f,"y",1.215462f,"Time",1f,"Delay",2f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"y",1.81948f,"Time",1f,"Delay",5f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("Skewer4").AddComponent<Drag> ();
			GameManager.Instance.FoodProgress1=8;
		}
	
		if (GameObject.Find("Kabab2").GetComponent<tk2dSpriteAnimator>().IsPlaying("KababAnim2"))
		{
			if(GameManager.Instance.pauseanim1 == 2)
			{
				
				GameManager.Instance.FoodProgress1 = 7;
				GameManager.Instance.pauseanim1 = 3;
			}
		}


		if(GameManager.Instance.Food2==1 && GameManager.Instance.FoodProgress2==0)
		{
			// Kabab4 and Kabab5 start with KababAnim3 rather than KababAnim1.
			GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Play("KababAnim3");
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.812665f,"y",1.81948f,"Time",1f,"Delay",3f,"easetype",iTween.EaseType.linear,"oncomplete","PutItInPlate2", "oncompletetarget",gameObject));
			GameManager.Instance.Food2=2;
			GameObject.Find("Kabab4").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = Anim2;
		}
		if (GameManager.Instance.Food2 == 2 && GameManager.Instance.FoodProgress2 == 2)
		{
			
			StartCoroutine("RemoveSkr2");
			GameManager.Instance.FoodProgress2=3;
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
			GameManager.Instance.Food2=3;
		}
		if (GameManager.Instance.pauseanim2 == 1)
		{
			StartCoroutine("ReplayScene2");
			GameManager.Instance.pauseanim2 = 2;
		}
		if (GameManager.Instance.FoodProgress2 == 7)
		{
			iTween.MoveTo(GameObject.Find("ReSetButton"),iTween.Hash("x",0f,"y",0f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		}
		if ( GameManager.Instance.FoodProgress2==3)
		{
			iTween.MoveTo(GameObject.Find("Skewer5"),iTween.Hash("x",0.557716f,"y",1.215462f,"Time",1f,"Delay",2f,"easetype",iTween.EaseType.linear));
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"y",1.81948f,"Time",1f,"Delay",5f,"easetype",iTween.EaseType.linear));
			GameObject.Find ("Skewer5").AddComponent<Drag> ();
			GameManager.Instance.FoodProgress2=8;
		}
		if (GameObject.Find("Kabab4").GetComponent<tk2dSpriteAnimator>().IsPlaying("KababAnim4"))
		{
			if(GameManager.Instance.pauseanim2 == 2)
			{
				
				GameManager.Instance.FoodProgress2 = 7;
				GameManager.Instance.pauseanim2 = 3;
			}
		}

		if(GameManager.Instance.Food3==1 && GameManager.Instance.FoodProgress3==0)
		{
			GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Play("KababAnim3");
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",1.812665f,"y",1.81948f,"Time",1f,"Delay",3f,"easetype",iTween.EaseType.linear,"oncomplete","PutItInPlate3", "oncompletetarget",gameObject));
			GameManager.Instance.Food3=2;
			GameObject.Find("Kabab5").GetComponent<tk2dSpriteAnimator> ().AnimationCompleted = Anim2;
		}
		if (GameManager.Instance.Food3 == 2 && GameManager.Instance.FoodProgress3 == 2)
		{
			
			StartCoroutine("RemoveSkr3");
			GameManager.Instance.FoodProgress3=3;
			iTween.MoveTo(GameObject.Find("HandIndicator"),iTween.Hash("x",12f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
			GameManager.Instance.Food3=3;
		}
		if (GameManager.Instance.pauseanim3 == 1)
		{
			StartCoroutine("ReplayScene3");
			GameManager.Instance.pauseanim3 = 2;
		}
		if (GameManager.Instance.FoodProgress3 == 7)
		{
			iTween.MoveTo(GameObject.Find("ReSetButton"),iTween.Hash("x",0f,"y",0f,"Time",0f,"Delay",0f,"easetype",iTween.EaseType.linear));
		}
		if ( GameManager.Instance.FoodProgress3==3)
		{
			// The last lane brings in NextButton instead of a skewer, and its tween's oncomplete
			// calls particles; setting FoodProgress3 to 8 plays the Yahoo sound only once.
			iTween.MoveTo(GameObject.Find("NextButton"),iTween.Hash("x",3.07f,"y",1.215462f,"Time",1f,"Delay",2f,"easetype",iTween.EaseType.linear,"oncomplete","particles","oncompletetarget",gameObject));
			GameObject.Find("Yahoo").audio.Play ();
			GameManager.Instance.FoodProgress3=8;
		}
		if (GameObject.Find("Kabab5").GetComponent<tk2dSpriteAnimator>().IsPlaying("KababAnim4"))
		{
			if(GameManager.Instance.pauseanim3 == 2)
			{
				
				GameManager.Instance.FoodProgress3 = 7;
				GameManager.Instance.pauseanim3 = 3;
			}
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(Application.loadedLevel -1);
			
		}
	}
	void Reset()
	{
		// Reloading the current scene runs Start again, which zeroes every lane counter.
		Application.LoadLevel(Application.loadedLevel);
	}
	void particles()
	{
		// oncomplete target of the NextButton tween; emits 75 particles at once from Fireworks,
		// which Start draws at sorting order 50.
		GameObject.Find("Fireworks").particleEmitter.Emit (75);
	}
	IEnumerator PlayNow()
	{
		yield return new WaitForSeconds(1f);
		Application.LoadLevel (Application.loadedLevel +1);
	}
	void Next()
	{
		// PlayNow loads the next build index after one second, which leaves the click sound time
		// to play; before that, this asks AdsHandler for an interstitial and sets TimerObject to
		// 60.
		StartCoroutine("PlayNow");
		AdsHandler.Instance.ShowAdmobInterstitial ();
		GameManager.Instance.TimerObject = 60f;
		GameObject.Find("ClickSound").audio.Play ();
	}
}
