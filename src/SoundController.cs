/*
 * Persists across scene loads. While isAdReady is false, it subtracts the frame time from
 * TimerObject each frame. When that reaches zero, it resets the timer to 60 and sets isAdReady.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {


    // Use this for initialization
    void Start () {
        DontDestroyOnLoad(this.gameObject);
    }
	
	// Update is called once per frame
	void Update () {
        if(!GameManager.Instance.isAdReady)
        {
            GameManager.Instance.TimerObject -= Time.deltaTime;
            if(GameManager.Instance.TimerObject <=0)
            {
                GameManager.Instance.TimerObject = 60;
                if(!GameManager.Instance.isAdReady)
                {
                    GameManager.Instance.isAdReady = true;

                }
            }
        }
    }
}
