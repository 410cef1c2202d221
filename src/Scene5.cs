/*
 * Runs the item-placement screen. Five pulsing buttons each open one panel, and clicks inside a
 * fixed rectangle spawn the selected item onto the Plate object with a star burst and a sound. It
 * coordinates with Select_Item through the GameManager singleton: Create_Item holds a 1-based item
 * number, and Inst_item blocks spawning while it is true. Start and every button click set
 * Inst_item to true, so nothing can be placed until an item is picked again. Reset empties the
 * plate, Next1 moves on to level 6, and Escape returns to level 4.
 */
using System.Collections;
using UnityEngine;

public class Scene5 : MonoBehaviour
{
    public GameObject Btn1;
    public GameObject Btn2;
    public GameObject Btn3;
    public GameObject Btn4;
    public GameObject Btn5;

    public GameObject Panel1;
    public GameObject Panel2;
    public GameObject Panel3;
    public GameObject Panel4;
    public GameObject Panel5;
    public GameObject Bgimg;

    /// <summary>
    /// Prefabs to spawn, indexed by Create_Item minus one, so Create_Item 1 places Items[0].
    /// </summary>
    public GameObject[] Items;
    public Vector3 Position;

    /// <summary>
    /// Star materials are picked at random for each placement; Update reads indices 0 to 8, so at
    /// least nine entries are needed.
    /// </summary>
    public Material[] Particles;

    void Start()
    {
        // All five buttons pulse between their own scale and 0.8 forever; Click_Btn stops the
        // tween for the button that was pressed.
        iTween.ScaleTo(Btn1, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 0.5f, "delay", 0.2f,
               "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.ScaleTo(Btn2, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 0.5f, "delay", 0.2f,
               "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.ScaleTo(Btn3, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 0.5f, "delay", 0.2f,
               "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.ScaleTo(Btn4, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 0.5f, "delay", 0.2f,
               "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        iTween.ScaleTo(Btn5, iTween.Hash("scale", new Vector3(0.8f, 0.8f, 0f), "time", 0.5f, "delay", 0.2f,
               "easetype", iTween.EaseType.easeInOutBounce, "looptype", iTween.LoopType.pingPong));

        // Clears the shared state so no item is selected and placement stays blocked until
        // Select_Item1 runs.
        GameManager.Instance.Panel_Count = 0;
        GameManager.Instance.Inst_item = true;
        GameManager.Instance.Create_Item = 0;

        // Sorting order 15 draws the star particles above renderers with lower orders.
        GameObject.Find("Particle_Star").GetComponent<Renderer>().sortingOrder = 15;
    }

    /// <summary>
    /// Opens the panel for button val and blocks placement again until a new item is chosen. The
    /// mapping is not in order: 1 and 2 show Panel1 and Panel2, 3 shows Panel5, 4 shows Panel3 and
    /// 5 shows Panel4. Any other value still sets Panel_Count, shows Bgimg and plays the sound, but
    /// changes no panel.
    /// </summary>
    void Click_Btn(int val)
    {
        GameManager.Instance.Inst_item = true;
        GameManager.Instance.Panel_Count = val;
        Bgimg.SetActive(true);
        switch (val)
        {
            case 1:
                iTween.Stop(Btn1, "Scale");
                Panel1.SetActive(true);
                Panel2.SetActive(false);
                Panel3.SetActive(false);
                Panel4.SetActive(false);
                Panel5.SetActive(false);
                break;

            case 2:
                iTween.Stop(Btn2, "Scale");
                Panel1.SetActive(false);
                Panel2.SetActive(true);
                Panel3.SetActive(false);
                Panel4.SetActive(false);
                Panel5.SetActive(false);
                break;

            case 3:
                iTween.Stop(Btn3, "Scale");
                Panel1.SetActive(false);
                Panel2.SetActive(false);
                Panel3.SetActive(false);
                Panel4.SetActive(false);
                Panel5.SetActive(true);
                break;

            case 4:
                iTween.Stop(Btn4, "Scale");
                Panel1.SetActive(false);
                Panel2.SetActive(false);
                Panel3.SetActive(true);
                Panel4.SetActive(false);
                Panel5.SetActive(false);
                break;

            case 5:
                iTween.Stop(Btn5, "Scale");
                Panel1.SetActive(false);
                Panel2.SetActive(false);
                Panel3.SetActive(false);
                Panel4.SetActive(true);
                Panel5.SetActive(false);
                break;

            default:
                break;
        }
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        // Drops the indicator back to order 0, undoing the raise to 20 made in Select_Item1.
        GameObject.Find("Indicator1").GetComponent<Renderer>().sortingOrder = 0;
    }

    IEnumerator Next1()
    {
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        // The half-second wait lets the click sound be heard before the scene changes.
        yield return new WaitForSeconds(0.5f);
        GameManager.Instance.Panel_Count = 0;
        Application.LoadLevel(6);
        // Gives the next scene a fresh 60-second timer in the shared manager.
        GameManager.Instance.TimerObject = 60f;
    }

    /// <summary>
    /// Removes every placed item under Plate. Destroy takes effect at the end of the frame, so
    /// childCount stays the same during the loop and each index from 0 up is visited once.
    /// </summary>
    void Reset()
    {
        GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
        if(GameObject.Find("Plate").transform.childCount > 0)
        {
            for (int i = 0; i < GameObject.Find("Plate").transform.childCount; i++)
            {
                Destroy(GameObject.Find("Plate").transform.GetChild(i).gameObject);
            }
        }
        
    }

	void Update ()
    {
        // GetKey is true on every frame the key is held, not only on the first.
        if (Input.GetKey(KeyCode.Escape))
        {
            Destroy(GameObject.Find("Plate1"));
            GameManager.Instance.Panel_Count = 0;
            Application.LoadLevel(4);
        }

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // The ray origin's x and y are used as the click's world point, flattened to z 0.
            Position = new Vector3(ray.origin.x, ray.origin.y, 0f);


            RaycastHit hit;

            if (Physics.Raycast(ray, out hit, 100.0f))
            {

            }
            // Placement area is x strictly between -2.12 and 2.30 and y between -2.45 and -0.27; a
            // click at (0, -1) spawns an item, one at (0, 0) does not.
            if (ray.origin.x > -2.12f)
            {
                if (ray.origin.x < 2.30f)
                {
                    if (ray.origin.y > -2.45f)
                    {
                        if (ray.origin.y < -0.27f  && GameManager.Instance.Inst_item == false)
                        {
                            // Integer Random.Range excludes its upper bound, so the item gets a z
                            // rotation of 0 to 359 degrees. Inst_item is cleared only in
                            // Select_Item1, which sets Create_Item at the same time.
                            GameObject food = (GameObject)Instantiate(Items[GameManager.Instance.Create_Item - 1], Position, Quaternion.Euler(0f, 0f, Random.Range(0, 360)));

                           // The integer range 0 to 8 picks one of the first nine materials.
                           GameObject.Find("Particle_Star").GetComponent<ParticleSystemRenderer>().material = Particles[Random.Range(0, 9)];
                            GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
                            GameObject.Find("Particle_Star").transform.position = Position;

                            // Parenting to Plate lets Reset clear all placed items at once.
                            food.transform.parent = GameObject.Find("Plate").transform;

                          
                            GameObject.Find("Click_Sound2").GetComponent<AudioSource>().Play();
                            GameObject.Find("Indicator1").GetComponent<Renderer>().sortingOrder = 0;
                        }

                    }
                }
            }
        }
    }
}
