/*
 * Called with a 1-based item number, it selects that entry of Scene5's Items and unblocks
 * placement, then shows the Next button after four seconds and makes Indicator1 pulse in front.
 */
using UnityEngine;

public class Select_Item : MonoBehaviour
{

    public void Select_Item1(int Item)
    {

        GameManager.Instance.Create_Item = Item;
        GameManager.Instance.Inst_item = false;
        iTween.MoveTo(GameObject.Find("Next"), iTween.Hash("x", 4.145273f, "y", -1.079623f, "time", 0.5f, "delay", 4f,
                "easetype", iTween.EaseType.easeInOutBounce));
        GameObject.Find("Click_Sound3").GetComponent<AudioSource>().Play();

        GameObject.Find("Indicator1").GetComponent<Renderer>().sortingOrder = 20;


        // Negative x scale mirrors the indicator horizontally while it pulses.
        iTween.ScaleTo(GameObject.Find("Indicator1"), iTween.Hash("scale", new Vector3(-1.4f, 1.4f, 0f), "time", 0.3f, "easetype",
                iTween.EaseType.linear, "looptype", "pingpong"));
    }
}
