// Stand-in for the game's Unity scenes, which are not in the repository and are not written: the
// levels in build order, each only its script, on an object named after it, and the buttons, drags
// and animators that the script relies on. GameObject.Find makes a blank placeholder for the rest.
using UnityEngine;

public static class Scenes
{
	public static void Build(int level)
	{
		switch (level)
		{
			case 0:
				Script<MainMenu>("Play>Play More>More");
				GameObject.Find("Play").AddComponent<ScaleTo>();
				GameObject.Find("More").AddComponent<Rotation>();
				// SoundController keeps the first one across loads.
				new GameObject("BGSound").AddComponent<SoundController>();
				break;
			case 1:
				Script<ShowerScene>("Shirt1>RemoveShirt1 Shirt2>RemoveShirt2 Boy1>TakeBath1 Boy2>TakeBath2 Shower>StartShower Stop>Stop NextButton>Next");
				Add<tk2dSpriteAnimator>("Soap1 Soap2");
				break;
			case 2:
				Script<PoolCleanup>("NextButton>Next");
				Add<Drag>("Bottle1 Bottle2 Glass1 Glass2 LeafYellow LeafGreen Paper");
				break;
			case 3:
				Script<BarBQue>("Match>Selectmatch MatchBig>StartFire MatchStick>SetOn ReSetButton>Reset NextButton>Next");
				Add<Drag>("Skewer1");
				Add<tk2dSpriteAnimator>("Fire Kabab1 Kabab2 Kabab4 Kabab5");
				break;
			case 4:
				Script<FinalScript>("T1>Tube1 T2>Tube2 Boy1>B1 Boy2>B2 RePlay>RePlay Home>Home RateUs>RateUs");
				break;
		}
	}

	/// <summary>The level's script on an object named after it, and its buttons as OBJECT>MESSAGE.</summary>
	static void Script<T>(string buttons) where T : MonoBehaviour, new()
	{
		GameObject script = new GameObject(typeof(T).Name);
		script.AddComponent<T>();
		foreach (string button in buttons.Split(' '))
		{
			string[] parts = button.Split('>');
			tk2dButton b = GameObject.Find(parts[0]).AddComponent<tk2dButton>();
			b.targetObject = script;
			b.messageName = parts[1];
		}
	}

	static void Add<T>(string objects) where T : Component, new()
	{
		foreach (string name in objects.Split(' ')) GameObject.Find(name).AddComponent<T>();
	}
}
