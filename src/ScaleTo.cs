/*
 * After delay, endlessly tweens the object's scale to scaleValue on x and y, with a bounce, and
 * back; the z target is 0.
 */
using UnityEngine;

public class ScaleTo : MonoBehaviour {
    
    
    public float scaleValue = 1.1f;
    public float time = 1f;
    public float delay;
    
    
    void Start () {

        iTween.ScaleTo (
	        gameObject, 
            iTween.Hash(
            "scale", new Vector3(scaleValue,scaleValue,0),
            "Time", time,
            "Delay",delay, 
            "easetype", iTween.EaseType.easeOutBounce, 
            "looptype", iTween.LoopType.pingPong)
        );
        
    }
    
}
