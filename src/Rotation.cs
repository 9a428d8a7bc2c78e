/*
 * Tilts the object by minus rotationvalue, then tweens its z angle to rotationvalue and back
 * forever, so it rocks to and fro.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
    
    public float rotationvalue = -15;
    public float time = 0.5f;
    
    
    void Start () {
        gameObject.transform.Rotate(new Vector3(0,0,-rotationvalue));
        iTween.RotateTo(gameObject,iTween.Hash("z",rotationvalue,"time",time,"looptype","pingpong","easetype",iTween.EaseType.linear));
        
    }
    
    void Update () {
        
    }
}
