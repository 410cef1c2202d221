/*
 * Animates the main menu on load: the text and character slide into place, the buttons grow in
 * after a two-second delay, and looping pingpong scale and shake effects keep them moving.
 * Background music starts only if it isn't already playing. The two coroutines each play a click
 * sound and wait half a second, then either load scene index 1 or open a store page.
 */
using UnityEngine;
using System.Collections;

public class Main_Menu : MonoBehaviour {

	public GameObject Text1,Text2,Boy,Play,More;

	
	void Awake()
	{
		// Runs in Awake, so it happens before Start queues the menu tweens.
		AdsHandler.Instance.ShowChartbost ();

	}
	void Start () {

	
		
		iTween.MoveTo (Text1,iTween.Hash("x",0f,"y",1.895187f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo (Text2,iTween.Hash("x",3.38888f,"y",1.237571f,"time",0.7f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.MoveTo (Boy,iTween.Hash("x",-3.384295f,"y",-0.6336921f,"time",0.7f,"easetype",iTween.EaseType.easeInOutBounce));
		
		iTween.ScaleTo (Play,iTween.Hash("scale",new Vector3(1.0f,1.0f,0),"time",0.5f,"delay",2.0f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleTo (More,iTween.Hash("scale",new Vector3(1.0f,1.0f,0),"time",0.5f,"delay",2.0f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.ScaleTo (Boy,iTween.Hash("scale",new Vector3(0.9f,0.9f,0),"time",0.5f,"delay",2.0f,"easetype",iTween.EaseType.easeInOutBounce));
		
		
		iTween.ScaleTo (Text1,iTween.Hash("scale",new Vector3(0.95f,0.95f,0),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce,"Looptype","pingpong"));
		iTween.ScaleTo (Text2,iTween.Hash("scale",new Vector3(0.8f,0.8f,0),"time",0.7f,"easetype",iTween.EaseType.easeInElastic,"Looptype","pingpong"));
		
		iTween.ShakeRotation(Play, iTween.Hash ("amount", new Vector3(0,0,5.0f),"time",0.7f,"easetype",iTween.EaseType.easeInExpo,"Looptype","pingpong"));
		
		iTween.ShakeScale(More, iTween.Hash("amount",new Vector3(0.1f,0.1f,0f),"time",0.4f,"delay",2.5f,"easetype",iTween.EaseType.easeInBack,"Looptype","pingpong"));
		
		
		// The isPlaying check means a return to this menu won't restart music that is already
		// playing.
		if(!( GameObject.Find("Bg_Sound").GetComponent<AudioSource>().isPlaying))
		{
			GameObject.Find("Bg_Sound").GetComponent<AudioSource>().Play();
			
		}
		
		
	}
	
	IEnumerator Play_1()
	{
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
		// The half-second wait lets the click sound be heard before the scene changes.
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(1);
	}
	IEnumerator More1()
	{
		
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL("https://play.google.com/store/search?q=dorrivex");
		
	}
	// Update is called once per frame
	void Update () {
	
	
		
	}
}
