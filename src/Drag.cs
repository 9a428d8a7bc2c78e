/*
 * Makes its object follow the mouse while the button is held, keeping the point that was grabbed
 * under the cursor, and hides the cursor for the drag. On each drag frame the object's name picks
 * a scene step: soaping, dropping trash into a bin area, or grilling and plating skewers. Each
 * step tests the position against fixed world-space rectangles and reads and writes counters on
 * the shared GameManager singleton. Finishing a step destroys this component, so the object can no
 * longer be dragged, and tweens the object into place. Three events let other scripts react to
 * press, move and release.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects whose collider is under the
/// cursor, so the required BoxCollider is what makes the object grabbable.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read; it gives the depth passed to ScreenToWorldPoint on both press and drag,
    /// so the same screen point maps to the same world plane each time.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// Object position minus the cursor's world point at press time. Adding it back on each drag
    /// frame stops the object's centre from snapping onto the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Raised after the offset is captured and the cursor is hidden. The events carry no arguments,
    /// so listeners read whatever state they need from the object.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;

    void OnMouseDown()
    {
        // Example: object at (1, 0, 0) and cursor mapping to (0.5, 0, 0) give an offset of (0.5,
        // 0, 0); if the cursor later maps to (2, 0, 0), the drag puts the object at (2.5, 0, 0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        
        // The cursor stays hidden until OnMouseUp restores it, or OnDestroy where this Drag is
        // removed mid-drag and gets no OnMouseUp.
        Screen.showCursor = false;
        
        // Invoking an event that has no subscribers would throw, hence the null check; the same
        // pattern guards the move and up events.
        if (ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }
    }
    
    /// <summary>
    /// Runs once per frame while the button stays down after a press on this collider, so every
    /// check below is re-evaluated continuously, not only on release.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // Applies the press-time offset at the same depth, so the object moves by exactly as much
        // as the cursor's world point moves.
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        
        transform.position = curPosition;
        
        
        // Raised after the position is written and before the scene checks, so listeners see the
        // new position, and a step finished below has not happened yet.
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }
        
        
        // Soap step: Soap1 and Soap2 must both exist in the scene, because both are looked up on
        // every Soap drag frame whatever the progress value.
        if (gameObject.name == "Soap") {
            // A zero-time tween sets HandIndicator's x to 10 on every Soap drag frame.
            iTween.MoveTo(GameObject.Find ("HandIndicator"), iTween.Hash("x",10f, "Time", 0.0f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
            // The four nested tests form a rectangle with x between -4.76 and -1.3 and y between
            // -3.09 and 0.3, all bounds exclusive; for example (-3, -1) passes all four, while
            // (-1, -1) fails the first.
            if(gameObject.transform.position.x < -1.3f){
                if(gameObject.transform.position.x > -4.76f){
                    if(gameObject.transform.position.y < 0.3f){
                        if(gameObject.transform.position.y > -3.09f){
                            // BathProgress 4 starts the first soap animation and moves to 5, and
                            // 15 starts the second and moves to 16. Because the first branch
                            // leaves 5, the second cannot also fire in the same frame.
                            if(GameManager.Instance.BathProgress == 4)
                            {
                                GameObject.Find ("Soap1").GetComponent<tk2dSpriteAnimator>().Play("ApplySoap");
                                GameManager.Instance.BathProgress = 5;
                            }
                            if(GameManager.Instance.BathProgress == 15){                           
                                GameObject.Find ("Soap2").GetComponent<tk2dSpriteAnimator>().Play("ApplySoap");
                                GameManager.Instance.BathProgress = 16;
                            }                            
                            // The bubbles are restarted on every frame the soap is inside the
                            // rectangle, regardless of progress.
                            GameObject.Find ("SoapBubbles").particleSystem.Play();

                        }
                    }
                }
            }
            // This check sits outside the rectangle test, so it runs on every Soap drag frame.
            // Once progress is 5 and ApplySoap on Soap1 has stopped playing, the first soap pass
            // is finished.
            if(!GameObject.Find ("Soap1").GetComponent<tk2dSpriteAnimator>().IsPlaying("ApplySoap") && GameManager.Instance.BathProgress == 5){
                // Destroy takes effect at the end of the frame, so the rest of this call still
                // runs, but no further drag callbacks reach the soap.
                Destroy(GameObject.Find ("Soap").GetComponent<Drag>());
                // The soap slides back to a fixed point over 0.5 s.
                iTween.MoveTo(GameObject.Find ("Soap"), iTween.Hash("x",2.24f, "y",-2.32f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find ("HandIndicator"), iTween.Hash("x",10f, "Time", 0.0f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                // The 0.5 s delay matches the soap's 0.5 s return, after which the indicator
                // travels for 1 s to its next point.
                iTween.MoveTo(GameObject.Find ("HandIndicator"), iTween.Hash("x",-3.248189f, "y",0.8591914f, "Time", 1f, "Delay", 0.5f, "easetype", iTween.EaseType.linear));
            
                Debug.Log ("StopAnim");
                // Setting 6 means neither this block nor the trigger at 4 can fire again.
                GameManager.Instance.BathProgress = 6;
            }
            // Same finish as above for the second pass: it waits for ApplySoap on Soap2 to stop
            // while progress is 16, then leaves 17.
            if(!GameObject.Find ("Soap2").GetComponent<tk2dSpriteAnimator>().IsPlaying("ApplySoap") && GameManager.Instance.BathProgress == 16){
                Destroy(GameObject.Find ("Soap").GetComponent<Drag>());
                iTween.MoveTo(GameObject.Find ("Soap"), iTween.Hash("x",2.24f, "y",-2.32f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find ("HandIndicator"), iTween.Hash("x",10f, "Time", 0.0f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                iTween.MoveTo(GameObject.Find ("HandIndicator"), iTween.Hash("x",-3.248189f, "y",0.8591914f, "Time", 1f, "Delay", 0.5f, "easetype", iTween.EaseType.linear));
                
                Debug.Log ("StopAnim");
                GameManager.Instance.BathProgress = 17;
            }
            
        }

        // Seven trash objects share one drop rectangle with x between -0.95 and 0.21 and y between
        // 0.7 and 1.8, exclusive; for example, dropping Paper at (-0.5, 1.2) counts it.
        if (gameObject.name == "Bottle1" || gameObject.name == "Bottle2" || gameObject.name == "Glass1" || gameObject.name == "Glass2" || gameObject.name == "LeafYellow" || gameObject.name == "LeafGreen" || gameObject.name == "Paper") {
            if(gameObject.transform.position.x < 0.21f){
                if(gameObject.transform.position.x > -0.95f){
                    if(gameObject.transform.position.y < 1.8f){
                        if(gameObject.transform.position.y > 0.7f){
                            Debug.Log ("Rekt");
                            // At most one of the following name tests can match. Each branch
                            // repeats the same steps for its own object, so a new trash item needs
                            // its name both in the list above and its own branch here.
                            if (gameObject.name == "Bottle1")
                            {
                            // Removing the Drag stops further drag frames for this item, so each
                            // item adds one to PoolCleanProgress once.
                            Destroy(GameObject.Find ("Bottle1").GetComponent<Drag>());
                            iTween.MoveTo(GameObject.Find ("Bottle1"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                            // The scale tween waits 0.5 s, the length of the move, so the item
                            // reaches the fixed point first and then shrinks to nothing with a
                            // bounce.
                            iTween.ScaleTo(GameObject.Find ("Bottle1"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                            // After all seven items are dropped, the counter stands seven above
                            // the value it had before the first drop.
                            GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                            // TrashSound must exist in the scene, because it is looked up at the
                            // moment of each drop.
                            GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "Bottle2")
                            {
                                Destroy(GameObject.Find ("Bottle2").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("Bottle2"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("Bottle2"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "Glass1")
                            {
                                Destroy(GameObject.Find ("Glass1").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("Glass1"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("Glass1"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "Glass2")
                            {
                                Destroy(GameObject.Find ("Glass2").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("Glass2"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("Glass2"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "LeafYellow")
                            {
                                Destroy(GameObject.Find ("LeafYellow").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("LeafYellow"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("LeafYellow"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "LeafGreen")
                            {
                                Destroy(GameObject.Find ("LeafGreen").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("LeafGreen"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("LeafGreen"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }
                            if (gameObject.name == "Paper")
                            {
                                Destroy(GameObject.Find ("Paper").GetComponent<Drag>());
                                iTween.MoveTo(GameObject.Find ("Paper"), iTween.Hash("x",-0.4975832f,"y",1.601891f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                iTween.ScaleTo(GameObject.Find ("Paper"), iTween.Hash("scale",new Vector3 (0, 0, 0), "Time", 0.5f, "Delay", 0.5f, "easetype", iTween.EaseType.easeOutBounce));
                                GameManager.Instance.PoolCleanProgress = GameManager.Instance.PoolCleanProgress + 1;
                                GameObject.Find ("TrashSound").audio.Play();
                            }                        
                        }
                    }
                }
            }
        }

        // Skewer1 drives Kabab1 with Food, FoodProgress and pauseanim. Skewer2, Skewer4 and
        // Skewer5 repeat this logic with Kabab2, Kabab4 and Kabab5 and the fields ending in 1, 2
        // and 3.
        if (gameObject.name == "Skewer1") {
            // Grill rectangle: x between -3.92 and -1, y between -1.12 and 0.28. Every failed
            // bound leads to a Pause, so the kebab animation advances only on frames when the held
            // skewer is inside. For example, (-2, 0.5) fails the y < 0.28 test and pauses it.
            if(gameObject.transform.position.x < -1f){
                if(gameObject.transform.position.x > -3.92f){
                    if(gameObject.transform.position.y < 0.28f){
                        if(gameObject.transform.position.y > -1.12f){
                            Debug.Log ("Here in this ");
                            // Food works as a one-time flag: on the first entry it sets the
                            // indicator's sortingOrder to 0 and switches to 1, so this does not
                            // run again.
                            if(GameManager.Instance.Food == 0)
                            {
                                GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;
                                GameManager.Instance.Food = 1;
                            } 
                            // While FoodProgress is 1, each frame inside the grill rectangle
                            // writes pauseanim as 1.
                            if(GameManager.Instance.FoodProgress == 1)
                            {
                                Debug.Log ("PlayAnim2");
                                GameManager.Instance.pauseanim = 1;
                            }
                            // Resume is called on every frame inside the rectangle, so a pause
                            // from an earlier frame outside lasts only until the skewer comes
                            // back.
                            GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Resume();
                        }
                        else 
                        {
                            GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Pause();
                        }
                    }
                    else 
                    {
                        GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Pause();
                    }
                }
                else 
                {
                    GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Pause();
                }
            }
            else 
            {
                GameObject.Find ("Kabab1").GetComponent<tk2dSpriteAnimator>().Pause();
            }
            
            // Plate rectangle: x between 0.49 and 4.75, y between -1.16 and 0.3. Its x range does
            // not overlap the grill's, so on any frame that reaches here, the grill test above has
            // already paused Kabab1.
            if(gameObject.transform.position.x < 4.75f){
                if(gameObject.transform.position.x > 0.49f){
                    if(gameObject.transform.position.y < 0.3f){
                        if(gameObject.transform.position.y > -1.16f){
                            Debug.Log ("Here in Plate ");
                            // Plating requires FoodProgress to be 1, and setting it to 2 makes the
                            // step happen once and stops the grill branch from writing pauseanim =
                            // 1 again.
                            if(GameManager.Instance.FoodProgress == 1){
                                Destroy(GameObject.Find ("Skewer1").GetComponent<Drag>());
                                Debug.Log ("go away skewer ");
                                iTween.MoveTo(GameObject.Find ("Skewer1"), iTween.Hash("x",2.311762f,"y",-0.5108173f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                // The final pauseanim value of 4 is written only when the skewer
                                // is plated.
                                GameManager.Instance.pauseanim = 4;
                                GameManager.Instance.FoodProgress = 2;
                            }
                        }
                    }
                }
            }
        }


        // Same logic as Skewer1, with Kabab2, Food1, FoodProgress1 and pauseanim1.
        if (gameObject.name == "Skewer2") {
            if(gameObject.transform.position.x < -1f){
                if(gameObject.transform.position.x > -3.92f){
                    if(gameObject.transform.position.y < 0.28f){
                        if(gameObject.transform.position.y > -1.12f){
                            Debug.Log ("Here in this22 ");
                            if(GameManager.Instance.Food1 == 0)
                            {
                                GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;
                                GameManager.Instance.Food1 = 1;
                            } 
                            if(GameManager.Instance.FoodProgress1 == 1)
                            {
                                Debug.Log ("PlayAnim22");
                                GameManager.Instance.pauseanim1 = 1;
                            }
                            GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Resume();
                        }
                        else 
                        {
                            GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Pause();
                        }
                    }
                    else 
                    {
                        GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Pause();
                    }
                }
                else 
                {
                    GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Pause();
                }
            }
            else 
            {
                GameObject.Find ("Kabab2").GetComponent<tk2dSpriteAnimator>().Pause();
            }
            
            if(gameObject.transform.position.x < 4.75f){
                if(gameObject.transform.position.x > 0.49f){
                    if(gameObject.transform.position.y < 0.3f){
                        if(gameObject.transform.position.y > -1.16f){
                            Debug.Log ("Here in Plate2 ");
                            if(GameManager.Instance.FoodProgress1 == 1){
                                Destroy(GameObject.Find ("Skewer2").GetComponent<Drag>());
                                Debug.Log ("go away skewer2 ");
                                iTween.MoveTo(GameObject.Find ("Skewer2"), iTween.Hash("x",2.311762f,"y",-0.5108173f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                GameManager.Instance.pauseanim1 = 4;
                                GameManager.Instance.FoodProgress1 = 2;
                            }
                        }
                    }
                }
            }
        }

        // Same logic as Skewer1, with Kabab4, Food2, FoodProgress2 and pauseanim2.
        if (gameObject.name == "Skewer4") {
            if(gameObject.transform.position.x < -1f){
                if(gameObject.transform.position.x > -3.92f){
                    if(gameObject.transform.position.y < 0.28f){
                        if(gameObject.transform.position.y > -1.12f){
                            Debug.Log ("Here in this22 ");
                            if(GameManager.Instance.Food2 == 0)
                            {
                                GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;
                                GameManager.Instance.Food2 = 1;
                            } 
                            if(GameManager.Instance.FoodProgress2 == 1)
                            {
                                Debug.Log ("PlayAnim44");
                                GameManager.Instance.pauseanim2 = 1;
                            }
                            GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Resume();
                        }
                        else 
                        {
                            GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Pause();
                        }
                    }
                    else 
                    {
                        GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Pause();
                    }
                }
                else 
                {
                    GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Pause();
                }
            }
            else 
            {
                GameObject.Find ("Kabab4").GetComponent<tk2dSpriteAnimator>().Pause();
            }
            
            if(gameObject.transform.position.x < 4.75f){
                if(gameObject.transform.position.x > 0.49f){
                    if(gameObject.transform.position.y < 0.3f){
                        if(gameObject.transform.position.y > -1.16f){
                            Debug.Log ("Here in Plate4 ");
                            if(GameManager.Instance.FoodProgress2 == 1){
                                Destroy(GameObject.Find ("Skewer4").GetComponent<Drag>());
                                Debug.Log ("go away skewer4 ");
                                iTween.MoveTo(GameObject.Find ("Skewer4"), iTween.Hash("x",2.311762f,"y",-0.5108173f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                GameManager.Instance.pauseanim2 = 4;
                                GameManager.Instance.FoodProgress2 = 2;
                            }
                        }
                    }
                }
            }
        }


        // Same logic as Skewer1, with Kabab5, Food3, FoodProgress3 and pauseanim3; its plate log
        // messages use the same text as Skewer4's.
        if (gameObject.name == "Skewer5") {
            if(gameObject.transform.position.x < -1f){
                if(gameObject.transform.position.x > -3.92f){
                    if(gameObject.transform.position.y < 0.28f){
                        if(gameObject.transform.position.y > -1.12f){
                            Debug.Log ("Here in this55 ");
                            if(GameManager.Instance.Food3 == 0)
                            {
                                GameObject.Find ("HandIndicator").renderer.sortingOrder = 0;
                                GameManager.Instance.Food3 = 1;
                            } 
                            if(GameManager.Instance.FoodProgress3 == 1)
                            {
                                Debug.Log ("PlayAnim55");
                                GameManager.Instance.pauseanim3 = 1;
                            }
                            GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Resume();
                        }
                        else 
                        {
                            GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Pause();
                        }
                    }
                    else 
                    {
                        GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Pause();
                    }
                }
                else 
                {
                    GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Pause();
                }
            }
            else 
            {
                GameObject.Find ("Kabab5").GetComponent<tk2dSpriteAnimator>().Pause();
            }
            
            if(gameObject.transform.position.x < 4.75f){
                if(gameObject.transform.position.x > 0.49f){
                    if(gameObject.transform.position.y < 0.3f){
                        if(gameObject.transform.position.y > -1.16f){
                            Debug.Log ("Here in Plate4 ");
                            if(GameManager.Instance.FoodProgress3 == 1){
                                Destroy(GameObject.Find ("Skewer5").GetComponent<Drag>());
                                Debug.Log ("go away skewer4 ");
                                iTween.MoveTo(GameObject.Find ("Skewer5"), iTween.Hash("x",2.311762f,"y",-0.5108173f, "Time", 0.5f, "Delay", 0.0f, "easetype", iTween.EaseType.linear));
                                GameManager.Instance.pauseanim3 = 4;
                                GameManager.Instance.FoodProgress3 = 2;
                            }
                        }
                    }
                }
            }
        }

    }
    
    /// <summary>
    /// Shows the cursor hidden on press, then raises ActionUpEvent.
    /// </summary>
    void OnMouseUp()
    {
        Screen.showCursor = true;
        
        if (ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }
    }

    /// <summary>
    /// Unity calls this both when the component alone is destroyed, as happens when a step
    /// finishes, and when its whole object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        Screen.showCursor = true;
    }
}
