/*
 * Runs the eating screen. Each click inside the same rectangle used for placement stamps an
 * Eat_Mask under Mask2, plays the star particle and the eating sound, and raises Count_Eat. Update
 * watches that counter: at 3 the hint text leaves, and at 20 the Replay, Home and Rate buttons
 * slide in one after another. ReEat clears the masks, zeroes the counter and moves the buttons
 * back out. Replay1, Home1 and Rate1 play a click and wait half a second, then load level 1, load
 * level 0 or open a store page.
 */
using System.Collections;
using UnityEngine;

public class Scene6 : MonoBehaviour
{
    public GameObject Replay;
    public GameObject Home;
    public GameObject Rate;

    //start_eating
    public GameObject Eat;
    public GameObject Text1;
    public GameObject Eat_Icon;
    public Vector3 Position;
    public GameObject Eat_Mask;

    /// <summary>
    /// Bites taken so far; Update treats 3 and 20 as triggers and sets the count to 21 after the
    /// second one so it fires once.
    /// </summary>
    public int Count_Eat = 0;


    void Start ()
    {

        // Sorting order 15 draws these particles above lower-ordered sprites.
        GameObject.Find("Particle_1").GetComponent<Renderer>().sortingOrder = 15;
        GameObject.Find("Particle_2").GetComponent<Renderer>().sortingOrder = 15;
        GameObject.Find("Particle_3").GetComponent<Renderer>().sortingOrder = 15;
        GameObject.Find("Particle_Star").GetComponent<Renderer>().sortingOrder = 15;
        // The buttons rock between their own rotation and z -20 forever.
        iTween.RotateTo(Home, iTween.Hash("z", -20f, "time", 0.5f, "delay", 0.5f,
            "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.RotateTo(Replay, iTween.Hash("z", -20f, "time", 0.5f, "delay", 0.5f,
            "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.RotateTo(Rate, iTween.Hash("z", -20f, "time", 0.5f, "delay", 0.5f,
            "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.ScaleTo(Eat_Icon, iTween.Hash("scale", new Vector3(0.6f, 0.6f, 0f), "time", 0.5f, "delay", 0.2f,
            "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));



        Count_Eat = 0;

        // Slides the hint text into view; Update sends it back up once three bites are taken.
        iTween.MoveTo(Text1, iTween.Hash("x", 0f, "y", 1.71f, "time", 0.5f, "delay", 0.5f,
        "easetype", iTween.EaseType.easeInOutBounce));
        // Requests an ad every time this scene starts.
        AdsHandler.Instance.ShowUnityAd();
    }

    /// <summary>
    /// Starts eating over. The masks are destroyed (Destroy waits until frame end, so childCount
    /// holds steady in the loop), the counter is zeroed, the icon is sent to y 6.71, where Text1
    /// goes when it leaves, and the buttons return to their outer positions.
    /// </summary>
    void ReEat()
    {
        for (int i = 0; i < GameObject.Find("Mask2").transform.childCount; i++)
        {
            Destroy(GameObject.Find("Mask2").transform.GetChild(i).gameObject);
        }

        Count_Eat = 0;

        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        iTween.MoveTo(Eat_Icon, iTween.Hash("x", 0f, "y", 6.71f, "time", 0.5f,
                "easetype", iTween.EaseType.easeInOutBounce));

        iTween.MoveTo(Replay, iTween.Hash("x", -6.24f, "y", 1.254775f, "time", 0.5f,
                    "easetype", iTween.EaseType.easeInOutBounce));

        iTween.MoveTo(Home, iTween.Hash("x", -0.3f, "y", 4.86f, "time", 0.5f,
                    "easetype", iTween.EaseType.easeInOutBounce));

        iTween.MoveTo(Rate, iTween.Hash("x", 7.11f, "y", 1.254775f, "time", 0.5f,
                    "easetype", iTween.EaseType.easeInOutBounce));
    }

    IEnumerator Replay1()
    {
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        // Plate1 is destroyed by name before the level change, as Scene5's Escape handler also
        // does.
        Destroy(GameObject.Find("Plate1"));
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel(1);
    }


    IEnumerator Home1()
    {
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        Destroy(GameObject.Find("Plate1"));
        yield return new WaitForSeconds(0.1f);
        Application.LoadLevel(0);
    }

    IEnumerator Rate1()
    {
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        // Opens the app's store listing through the platform URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dorrivex.cook.baked.lasagna.game.maker");
    }


    void Update()
    {
        // This is true on every frame while the count stays at 3, so the move restarts each frame
        // until the next bite.
        if(Count_Eat == 3)
        {
            iTween.MoveTo(Text1, iTween.Hash("x", 0f, "y", 6.71f, "time", 0.5f,
                "easetype", iTween.EaseType.easeInOutBounce));

            
        }

        if(Count_Eat == 20)
        {
            // Staggered delays of 0.5, 1.0 and 1.5 seconds bring the buttons in one at a time.
            iTween.MoveTo(Replay, iTween.Hash("x", -2.424955f, "y", 1.254775f, "time", 0.5f, "delay", 0.5f,
                    "easetype", iTween.EaseType.easeInOutBounce));

            iTween.MoveTo(Home, iTween.Hash("x", 0.03f, "y", 1.254775f, "time", 0.5f, "delay", 1.0f,
                        "easetype", iTween.EaseType.easeInOutBounce));

            iTween.MoveTo(Rate, iTween.Hash("x", 2.38f, "y", 1.254775f, "time", 0.5f, "delay", 1.5f,
                        "easetype", iTween.EaseType.easeInOutBounce));

            iTween.MoveTo(Eat_Icon, iTween.Hash("x", 3.833933f, "y", -2.069084f, "time", 0.5f, "delay", 0.5f,
                "easetype", iTween.EaseType.easeInOutBounce));

            // Moving past 20 stops this block from rerunning each frame; later bites keep counting
            // up from 21.
            Count_Eat = 21;
        }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            Position = new Vector3(ray.origin.x, ray.origin.y, 0f);


            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100.0f))
            {

            }
            // Same bite rectangle as Scene5: x between -2.12 and 2.30, y between -2.45 and -0.27.
            if (ray.origin.x > -2.12f)
            {
                if (ray.origin.x < 2.30f)
                {
                    if (ray.origin.y > -2.45f)
                    {
                        if (ray.origin.y < -0.27f)
                        {
                            GameObject mask = (GameObject)Instantiate(Eat_Mask, Position, Quaternion.identity);
                            Count_Eat++;
                            mask.transform.parent = GameObject.Find("Mask2").transform;

                            GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Particle_Star").transform.position = Position;

                            // Starts the sound only when it is idle, so quick clicks don't restart
                            // it from the beginning.
                            if (GameObject.Find("Eat_Sound").GetComponent<AudioSource>().isPlaying == false)
                            {
                                GameObject.Find("Eat_Sound").GetComponent<AudioSource>().Play();
                            }

                        }

                    }
                }
            }
        }
    }
}
