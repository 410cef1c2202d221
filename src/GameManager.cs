/*
 * Holds game-wide values in one lazily created plain C# object that Drag, SoundController and the
 * scene scripts read and write directly through Instance.
 */
using UnityEngine;

public class GameManager
{

    private static GameManager instance;
    public bool check;
    public Vector3 Old_Pos;
    public bool Play_ani;
    public bool Boil_Butter;

    //Scene 3
    public bool Check_Spoon;
    public int Count_Spoon;

    //Scene 4
    public int Count_Pasta;
    public int Count_Layer3;
    public int Count_Layer4;

    //GameManager
    public float Timer;
    public bool Start_Timer;

    public int Create_Item;
    public int Panel_Count;
    public bool Inst_item;
    public bool isAdReady;
    /// <summary>
    /// These are seconds left before the ad flag is set, counted down by SoundController.
    /// </summary>
    public float TimerObject = 60;

    private GameManager() { }

    /// <summary>
    /// The object is created on first access and kept in a static field, so its values survive
    /// scene loads.
    /// </summary>
    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

}
