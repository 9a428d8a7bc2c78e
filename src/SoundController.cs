using UnityEngine;

public class SoundController : MonoBehaviour {
    
    private static SoundController instance;

    // Use this for initialization
    void Start () {
        
        // The scene brings a new copy each time it loads; only the first is kept, so one timer
        // counts down.
        if(instance != null)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        // Persists across scenes so the advert timer keeps running after a level change.
        DontDestroyOnLoad(gameObject);
        
    }

    
	// Update is called once per frame
	void Update () {
	
        // The timer stops once an advert is flagged ready; something else must clear isAdReady for
        // counting to resume.
        if(!GameManager.Instance.isAdReady)
        {
            GameManager.Instance.TimerObject -=Time.deltaTime;
            
            if(GameManager.Instance.TimerObject <=0) 
            {
                // Reset before loading so the next countdown is a full 60 seconds, with any
                // overshoot below zero discarded.
                GameManager.Instance.TimerObject = 60;
                
                if(!GameManager.Instance.isAdReady)
                {
                    GameManager.Instance.isAdReady = true;
                    AdsHandler.Instance.InitializeAdmobInterstitial();
                }
            }
        }
	}
}
