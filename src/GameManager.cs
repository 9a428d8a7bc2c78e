/*
 * Keeps the scene's progress counters and flags in one shared instance that scripts reach through
 * Instance. Because it is a plain class held in a static field, its values persist across scene
 * loads.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance;
    
    private GameManager(){}
    
    public int BathProgress;
    public int PoolCleanProgress;
    
    public int Food;
    public int FoodProgress;
    public int pauseanim;

    public int Food1;
    public int FoodProgress1;
    public int pauseanim1;

    public int Food2;
    public int FoodProgress2;
    public int pauseanim2;

    public int Food3;
    public int FoodProgress3;
    public int pauseanim3;    

    public bool balltwo;
    public bool TubeIn;    

    public int FinalScene;
    public bool Shirt11check;
    public bool Shirt22check;
    public bool Shirt2c;
    
    public bool check;

    public static GameManager Instance
    {
        get
        {
            // Created on first access. Every field starts at zero or false except TimerObject,
            // which starts at 60.
            if (instance == null) 
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    public bool isAdReady;
    public int Counter;
    public float TimerObject = 60;

}
