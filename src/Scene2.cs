/*
 * Runs a step-by-step cooking scene: the ingredients pop in, the player turns on the stove, and
 * then butter, sugar, egg, milk, the stirring spoon and pepper go into the bowl one after another.
 * Each public Rotate_ method moves and tilts an item over the bowl, then starts a coroutine that
 * plays its sound and particles and ends by adding a Drag component to the next item and moving
 * Indicator1 onto it, which chains the steps in a fixed order. GameManager.Instance.Boil_Butter is
 * shared with Update, where clearing it starts a per-frame butter fade. Most scene objects are
 * looked up by name with GameObject.Find, so they must be active under exactly these names.
 */
using UnityEngine;
using System.Collections;

public class Scene2 : MonoBehaviour {
	/// <summary>
	/// Assigned in the Inspector; Indicator1 is the pointer that is moved to whichever item is
	/// next, and Next is brought into view once the last step ends.
	/// </summary>
	public GameObject Indicator1,Indicator2,Milk,Egg,Sugar,Peper,Butter;
	public GameObject Next;
	void Start () {
		// Kept true until Move_Butter clears it, so Update's fade branch does nothing before the
		// butter is in the bowl.
		GameManager.Instance.Boil_Butter=true;
		// Sorting orders keep the star and pepper particles drawn above the sprites they play
		// over.
		GameObject.Find("Particle_Star").GetComponent<Renderer>().sortingOrder=15;
		GameObject.Find("Particle_Star1").GetComponent<Renderer>().sortingOrder=15;
		GameObject.Find("Particle_Sugar").GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("Particle_Peper").GetComponent<Renderer>().sortingOrder=12;
		GameObject.Find("Particle_Star2").GetComponent<Renderer>().sortingOrder=15;
		GameManager.Instance.Play_ani =true;
		StartCoroutine ("Scale_Items");
	
	}
	/// <summary>
	/// Staggered reveal: each item's bounce-scale starts 0.4 s after the one before, and z scale 0
	/// is harmless for flat sprites.
	/// </summary>
	IEnumerator Scale_Items(){
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(Milk, iTween.Hash( "scale",new Vector3(1.2f,1,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(Egg, iTween.Hash( "scale",new Vector3(1.2f,1,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(Sugar, iTween.Hash( "scale",new Vector3(1f,1,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(Peper, iTween.Hash( "scale",new Vector3(1.2f,1.2f,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.4f);
		iTween.ScaleTo(Butter, iTween.Hash( "scale",new Vector3(1,1,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(Indicator1,iTween.Hash("scale",new Vector3(1,1,0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		// The stove button only becomes clickable once every item and the indicator have appeared.
		GameObject.Find("Stove_btn").GetComponent<tk2dButton>().enabled=true;
		yield return new WaitForSeconds(0.6f);
		// The pingpong loop pulses the indicator between scale 1 and 1.2 with no end, drawing the
		// eye while it moves between targets.
		iTween.ScaleTo(Indicator1,iTween.Hash("scale",new Vector3(1.2f,1.2f,0), "time", 0.4f, "easetype", iTween.EaseType.linear,"looptype","pingpong"));
	}
	void TurnOn_Stove(){
		// Disabling the button first prevents the stove from being turned on twice and adding a
		// second Drag to the butter.
		GameObject.Find("Stove_btn").GetComponent<tk2dButton>().enabled=false;
		iTween.ScaleTo(GameObject.Find("Fire"), iTween.Hash( "scale",new Vector3(0.6f,0.6f,0), "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(Indicator1,iTween.Hash("x",3.8f,"y",-0.7f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
		// Butter is the first draggable item; each later item gets its Drag only when the step
		// before it finishes.
		Butter.AddComponent<Drag>();
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
	}
	public void Rotate_Butter(){
		iTween.MoveTo(Butter, iTween.Hash("x",0.9298561f,"y",0.1392599f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
		// The 0.5 s delay equals the move time, so the tilt starts as the butter reaches the bowl
		// and ends at about 0.9 s.
		iTween.RotateTo(Butter, iTween.Hash("z",57.87f,"time", 0.4f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Move_Butter");
	}
	IEnumerator Move_Butter(){
		yield return new WaitForSeconds(1);
		// Reparenting after the move and tilt have finished makes the butter follow the bowl's
		// transform from here on.
		GameObject.Find("Butter").transform.parent=GameObject.Find("Bowl").transform;
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Butter"), iTween.Hash("x",-0.1848466f,"y",-0.74f, "time", 0.5f,"easetype", iTween.EaseType.linear)); 
		iTween.RotateTo(GameObject.Find("Butter"), iTween.Hash("z",0,"time", 0.4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Boil_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Butter").GetComponent<Renderer>().sortingOrder=5;
		iTween.RotateTo(Butter,iTween.Hash("z",0,"time", 0.4f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.5f);
		Indicator1.GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(Butter,iTween.Hash("x",4.030342f,"y",-1.632542f,"time",0.5f,"easetype",iTween.EaseType.spring));
		// Clearing the flag starts the fade in Update, where the butter sprite fades out while
		// Butter_in fades in.
		GameManager.Instance.Boil_Butter=false;
		Sugar.AddComponent<Drag>();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(Indicator1,iTween.Hash("x",2.38f,"y",-0.59f, "time", 0.3f,"easetype", iTween.EaseType.easeInOutBounce)); 
	}
	public void Rotate_Sugar2(){
		iTween.MoveTo(Sugar, iTween.Hash("x",0.8717239f,"y",0.1124581f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
		iTween.RotateTo(Sugar, iTween.Hash("z",47.05f,"time", 0.4f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Move_Sugar2");
	}
	IEnumerator Move_Sugar2(){
		// The move and tilt end near 0.9 s, so the pour starts after a short pause.
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Particle_Sugar").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Sugar_in"),iTween.Hash("scale",new Vector3(1,1,0),"time",2.0f,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(GameObject.Find("Sugr"),iTween.Hash("scale",new Vector3(0,0,0),"time",2.0f,"easetype",iTween.EaseType.linear));
		// The 3.5 s wait covers the 2 s transfer, in which Sugar_in grows while Sugr shrinks to
		// nothing, plus time for the particles to settle before they stop.
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("Particle_Sugar").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(Sugar, iTween.Hash("z",0,"time", 0.3f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(Sugar,iTween.Hash("x",2.636406f,"y",-1.80459f,"time", 0.5f,"delay",0.4f, "easetype", iTween.EaseType.spring));
		yield return new WaitForSeconds(0.5f);
		Indicator1.GetComponent<Renderer>().sortingOrder=10;
		// The egg is looked up by name here and in the egg steps, not through the Egg field.
		GameObject.Find("Egg").AddComponent<Drag>();
		iTween.MoveTo(Indicator1,iTween.Hash("x",-3.360506f,"y",0.08390233f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
	}
	public void Rotate_Egg(){
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x",0.002906561f,"y",0.3712453f, "time", 0.2f,"easetype", iTween.EaseType.easeInOutBounce)); 
		iTween.RotateTo(GameObject.Find("Egg"), iTween.Hash("z",93.1f,"time", 0.3f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Move_Egg");
	}
	IEnumerator Move_Egg(){
		yield return new WaitForSeconds(0.4f);
		// Dips the egg down toward the bowl rim and back up in 0.2 s hops, with the crack sound
		// between them.
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x",-0.7583463f,"y",-0.7162588f, "time", 0.2f,"easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Egg_Sound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x",0.002906561f,"y",0.3712453f, "time", 0.2f,"easetype", iTween.EaseType.easeInOutBounce)); 
		yield return new WaitForSeconds(0.2f);
		// A 0.001 s rotation effectively snaps the egg back upright at once before its sprite is
		// swapped.
		iTween.RotateTo(GameObject.Find("Egg"), iTween.Hash("z",0,"time", 0.001f, "easetype", iTween.EaseType.linear));
		GameObject.Find("Egg").GetComponent<tk2dSprite>().SetSprite("Eg");
		iTween.MoveTo(GameObject.Find("Egg1"), iTween.Hash("x",0.01005173f,"y",0.01005173f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Egg1").GetComponent<Renderer>().sortingOrder=0;
		iTween.ScaleTo(GameObject.Find("Egg_in"),iTween.Hash("scale",new Vector3(1,1,0),"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
		// With no y given, only x changes, sliding the spent egg far to the left.
		iTween.MoveTo(GameObject.Find("Egg"), iTween.Hash("x",-7.758346f, "time", 0.2f,"easetype", iTween.EaseType.easeInOutBounce)); 
		Milk.AddComponent<Drag>();
		Indicator1.GetComponent<Renderer>().sortingOrder=10;
		GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(Indicator1,iTween.Hash("x",-4.3f,"y",0.08390233f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce)); 
	}
	public void Rotate_Milk(){
		iTween.MoveTo(Milk, iTween.Hash("x",-1.285525f,"y",0.4258013f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
		// The 0.8 s delay is longer than the 0.5 s move, so the carton tilts only after it is in
		// place.
		iTween.RotateTo(Milk, iTween.Hash("z",253.94f,"time", 0.7f, "delay", 0.8f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Move_Milk");
	}
	IEnumerator Move_Milk(){
		yield return new WaitForSeconds(1.5f);
		GameObject.Find("Milk_An").GetComponent<Renderer>().sortingOrder=5;
		GameObject.Find("Milk_An").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("Milk_Sound").GetComponent<AudioSource>().Play();
		iTween.ScaleTo(GameObject.Find("Milk"),iTween.Hash("scale",new Vector3(1,1,0),"delay",0.8f,"time",2f,"easetype",iTween.EaseType.linear));
		// This covers the 0.8 s delay and 2 s scale of the pour, then the pour animation is hidden
		// and stopped.
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("Milk_An").GetComponent<Renderer>().sortingOrder=0;
		GameObject.Find("Milk_An").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(Milk, iTween.Hash("z",0,"time", 0.3f,"easetype", iTween.EaseType.linear));
		iTween.MoveTo(Milk,iTween.Hash("x",-4.068795f,"y",-1.252628f,"time", 0.5f,"delay",0.4f, "easetype", iTween.EaseType.spring));
		// The spoon becomes draggable next; the stirring finishes through Resume2 and Call_Next
		// rather than through a coroutine.
		GameObject.Find("Spoon2").AddComponent<Drag>();
		yield return new WaitForSeconds(0.5f);
		Indicator1.GetComponent<Renderer>().sortingOrder=10;
		iTween.MoveTo(Indicator1,iTween.Hash("x",-3.38f,"y",-1.93f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce));
	}
	public void Rotate_Peper(){
		iTween.MoveTo(Peper, iTween.Hash("x",0.02f,"y",0.67f, "time", 0.3f,"easetype", iTween.EaseType.easeInOutBounce)); 
		iTween.RotateTo(Peper, iTween.Hash("z",180,"time", 0.2f, "delay", 0.8f, "easetype", iTween.EaseType.linear));
		StartCoroutine ("Move_peper");
	}
	IEnumerator Move_peper(){
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Particle_Peper").GetComponent<ParticleSystem>().Play();		
		GameObject.Find("Salt_Sound").GetComponent<AudioSource>().Play();
		// The pingpong loop shakes the shaker between y 0.67 and 0.4 until it is stopped below.
		iTween.MoveTo(Peper, iTween.Hash("x",0.02f,"y",0.4f, "time", 0.3f,"easetype", iTween.EaseType.linear,"looptype","pingpong"));
		yield return new WaitForSeconds(2f);
		GameObject.Find("Particle_Peper").GetComponent<ParticleSystem>().Stop();
		iTween.RotateTo(Peper, iTween.Hash("z",0,"time", 0.2f,"easetype", iTween.EaseType.linear));
		// Only MoveTo tweens are stopped, so the upright rotation started just above keeps
		// playing.
		iTween.Stop(Peper,"MoveTo");
		GameObject.Find("Bowl").GetComponent<tk2dSprite>().SetSprite("pan-6");
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(Peper, iTween.Hash("x",3.383134f,"y",-2.231422f, "time", 0.5f,"easetype", iTween.EaseType.spring)); 
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Particle_Star1").GetComponent<ParticleSystem>().Play();
		// The delay lets the pepper return and the stars begin before the Next button bounces into
		// view.
		iTween.MoveTo(Next, iTween.Hash("x",4.006178f,"y",0.84f, "time", 0.5f,"delay",0.5f,"easetype", iTween.EaseType.easeInOutBounce));
	}
	public void Resume2(){
		// Resumes the bowl's sprite animation; plain assignment replaces any AnimationCompleted
		// handler set before, so Call_Next is the only one.
		GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().Resume();
		GameObject.Find("Bowl").GetComponent<tk2dSpriteAnimator>().AnimationCompleted = Call_Next;
	}
	/// <summary>
	/// Runs when the bowl's clip completes: it ends the boil sound, takes dragging away from the
	/// spoon and returns it, then hands the next step to the pepper.
	/// </summary>
	void Call_Next(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip){
		GameObject.Find("Boil_Sound").GetComponent<AudioSource>().Stop();
		GameObject.Find("Well_Sound").GetComponent<AudioSource>().Play();
		Destroy(GameObject.Find("Spoon2").GetComponent<Drag>());
		iTween.MoveTo(GameObject.Find("Spoon2"),iTween.Hash("x",-2.552349f,"y",-2.472487f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		iTween.RotateTo(GameObject.Find("Spoon2"), iTween.Hash("z",0,"time", 0.4f,"delay",0.1f, "easetype", iTween.EaseType.linear));
		Peper.AddComponent<Drag>();
		Indicator1.GetComponent<Renderer>().sortingOrder=10;
		iTween.MoveTo(Indicator1,iTween.Hash("x",3.23f,"y",-1.06f, "time", 0.5f,"easetype", iTween.EaseType.easeInOutBounce)); 
	}
	IEnumerator Next1(){
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
		// The half-second wait lets the click sound play before the scene at build index 3
		// replaces this one.
		yield return new WaitForSeconds(0.5f);
		// LoadLevel takes effect at the end of the frame, so the ad call after it still runs here.
		Application.LoadLevel(3);
		AdsHandler.Instance.ShowChartbost();
	}

	
		
	// Update is called once per frame
	void Update () {
		// Escape, which is also the Android back button, returns to the scene at build index 1.
		if (Input.GetKey (KeyCode.Escape)){
			Application.LoadLevel(1);
		}
		// Each frame while the flag is clear and the butter is still visible, the butter's alpha
		// drops by 0.005 and Butter_in's rises by the same amount, so starting from 1 the
		// crossfade takes about 200 frames (roughly 3.3 s at 60 fps).
		if(!GameManager.Instance.Boil_Butter){
			if(GameObject.Find ("Butter").GetComponent<tk2dSprite> ().color.a>0){
				// Writing a new color also sets RGB to white and keeps only the changed alpha.
				GameObject.Find("Butter").GetComponent<tk2dSprite>().color=new Vector4(1,1,1,GameObject.Find("Butter").GetComponent<tk2dSprite>().color.a-0.005f);
				GameObject.Find("Butter_in").GetComponent<tk2dSprite>().color=new Vector4(1,1,1,GameObject.Find("Butter_in").GetComponent<tk2dSprite>().color.a+0.005f);
				// The flag is set back only once alpha goes below zero, which ends the fade for
				// good.
				if(GameObject.Find ("Butter").GetComponent<tk2dSprite> ().color.a<0){
					GameManager.Instance.Boil_Butter=true;
				}
			}
		}
		
	}
}
