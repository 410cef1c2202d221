/*
 * Runs a scripted pasta-cooking scene as a chain of timed steps driven by WaitForSeconds and
 * iTween delays. Start resets the shared GameManager counters and plays the intro, and the stove,
 * water and salt steps each end by adding a Drag component to the next object and moving
 * Indicator1 to it, so Water, Salt and Plate are handled in that order. The plate step reparents
 * six named pasta pieces into Bowl and brings Spoon3 in. Move_pasta and Move_in_Palte then carry
 * the piece chosen by GameManager.Instance.Count_Spoon onto Spoon3 and then onto Plate, and Update
 * ends the scene once that counter reaches 6. Most objects are looked up by name with
 * GameObject.Find, which only returns active objects, so each named object must be active when its
 * step runs.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour {



	/// <summary>
	/// Inspector-assigned objects; Spoon3 must carry a Drag component by the time Update reaches
	/// its final step, because that step destroys it.
	/// </summary>
	public GameObject Water;
	public GameObject Salt;
	public GameObject Plate;
	public GameObject Indicator1;
	public GameObject Indicator2;
	public GameObject Spoon3;
	/// <summary>
	/// Moved into view by Update once all six pasta pieces are placed.
	/// </summary>
	public GameObject Next;




	// Use this for initialization
	void Start () {

	
	
		// Count_Spoon selects the pasta piece the spoon steps work on: 0 is "Pasta", 1 "Pasta1",
		// up to 5 "Pasta5"; resetting it makes every visit to this scene start from the first
		// piece.
		GameManager.Instance.Count_Spoon = 0;
			
		GameManager.Instance.Check_Spoon = false;
		
		// Salt particles at 8 draw above the pouring water layer (Water_La uses 7), and the star
		// particles at 15 draw above the indicators, which use 10.
		GameObject.Find ("Particle_Salt").GetComponent<Renderer> ().sortingOrder = 8;
		
		GameObject.Find("Particle_Star").GetComponent<Renderer>().sortingOrder = 15;
		GameObject.Find("Particle_Star1").GetComponent<Renderer>().sortingOrder = 15;
		GameObject.Find("Particle_Star2").GetComponent<Renderer>().sortingOrder = 15;
		
		
		
		//Scale Items
		StartCoroutine ("Scale_Items");
	}


	/// <summary>
	/// Timeline: after 0.5 s, Water, Salt, Plate and Indicator1 scale in 0.4 s apart, at 0.5, 0.9,
	/// 1.3 and 1.7 s, each over 0.5 s.
	/// </summary>
	IEnumerator Scale_Items(){  //Wait 0.5 Second to load the Background
		yield return new WaitForSeconds (0.5f);
		//Scale Water
		iTween.ScaleTo (Water, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		yield return new WaitForSeconds (0.4f);
		//Scale Salt
		iTween.ScaleTo (Salt, iTween.Hash ("scale", new Vector3 (1.2f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds (0.4f);
		//Scale Plate
		iTween.ScaleTo (Plate, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		//scale Indicator

		yield return new WaitForSeconds (0.4f);
		iTween.ScaleTo (Indicator1, iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		
		// Button1 stays disabled until the items have appeared; TurnOn_Stove disables it again so
		// it acts only once.
		GameObject.Find ("Button1").GetComponent<tk2dButton> ().enabled = true;
		
		
		yield return new WaitForSeconds (0.6f);

		// Pulses Indicator1 between scale 1 and 1.2, 0.4 s per leg; nothing in this class stops
		// this loop.
		iTween.ScaleTo (Indicator1, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f, 0f), "time", 0.4f, "easetype", iTween.EaseType.linear,"looptype","pingpong"));

	}

	/// <summary>
	/// Starts the sequence: Water only receives its Drag here, while Salt and Plate get theirs at
	/// the end of the water and salt steps, which keeps the steps in order.
	/// </summary>
	void TurnOn_Stove(){

		//disable Button
		GameObject.Find ("Button1").GetComponent<tk2dButton> ().enabled = false;
		//Scale Down Fire
		iTween.ScaleTo (GameObject.Find ("Fire"), iTween.Hash ("scale", new Vector3 (0.6f, 0.6f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		// Points Indicator1 at Water, the first object to be used.
		iTween.MoveTo (Indicator1, iTween.Hash ("x", -2.830504f, "y", -0.09298952f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		Water.AddComponent<Drag> ();

		//Play Click Sound
		GameObject.Find ("Click_Sound").GetComponent<AudioSource> ().Play ();




	}

	public void Rotate_Water(){
		//Move to
		iTween.MoveTo (Water, iTween.Hash ("x",-1.285525f,"y",1.4258013f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
		// The tilt starts 0.8 s after this call and ends at 1.5 s, the moment Move_Water's first
		// wait ends and the pour begins.
		iTween.RotateTo (Water, iTween.Hash ("z", 253.94f, "time", 0.7f, "delay", 0.8f, "easetype", iTween.EaseType.linear));

		StartCoroutine ("Move_Water");
	}

	IEnumerator Move_Water(){


		yield return new WaitForSeconds(1.5f);

		// Order 7 brings the pouring animation in front for the pour; it goes back to 0 when the
		// pour ends.
		GameObject.Find ("Water_La").GetComponent<Renderer> ().sortingOrder = 7;
		GameObject.Find ("Water_La").GetComponent<tk2dSpriteAnimator> ().Play ();

		//Play Water Sound
		GameObject.Find ("Milk_Sound").GetComponent<AudioSource> ().Play ();

		// With the 0.8 s delay, Water_in grows from 2.3 s to 4.3 s after Rotate_Water, and the
		// pour animation stops at 5.0 s.
		iTween.ScaleTo (GameObject.Find ("Water_in"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f), "delay", 0.8f, "time", 2f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(3.5f);
		GameObject.Find ("Water_La").GetComponent<Renderer> ().sortingOrder = 0;
		GameObject.Find ("Water_La").GetComponent<tk2dSpriteAnimator> ().Stop ();
		iTween.RotateTo (Water, iTween.Hash ("z", 0f, "time", 0.3f, "easetype", iTween.EaseType.linear));
		// The 0.4 s delay lets the 0.3 s rotation back to upright finish before Water springs back
		// to its resting spot.
		iTween.MoveTo (Water, iTween.Hash ("x", -2.762563f, "y", -1.527656f, "time", 0.5f, "delay", 0.4f, "easetype", iTween.EaseType.spring));
		Salt.AddComponent<Drag> ();

		yield return new WaitForSeconds (0.5f);
		// Order 10 draws Indicator1 in front; Move_in_Palte and Update set it to 0 and Move_pasta
		// back to 10, so these writes decide which indicator shows.
		Indicator1.GetComponent<Renderer>().sortingOrder = 10;
	
		// Points Indicator1 at Salt, which has just received its Drag.
		iTween.MoveTo (Indicator1, iTween.Hash ("x", -3.85f, "y", -0.52f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));


	}

	public void Rotate_Salt(){
		iTween.MoveTo (Salt, iTween.Hash ("x", 0.02f, "y", 1.356679f, "time", 0.3f, "easetype", iTween.EaseType.easeInOutBounce));
		// The move takes 0.3 s and the tilt runs from 0.8 s to 1.0 s after this call.
		iTween.RotateTo (Salt, iTween.Hash ("z", 180f, "time", 0.2f, "delay", 0.8f, "easetype", iTween.EaseType.linear));

		StartCoroutine ("Move_Salt");
	}

	IEnumerator Move_Salt(){
		yield return new WaitForSeconds (0.5f);

		// Salt particles start 0.5 s after Rotate_Salt and run until the 2 s wait below ends.
		GameObject.Find ("Particle_Salt").GetComponent<ParticleSystem> ().Play ();

		//Play Salt Sound
		GameObject.Find ("Salt_Sound").GetComponent<AudioSource> ().Play ();



		// Shakes Salt between y 1.356679 and 0.95, 0.3 s per leg, with no end of its own.
		iTween.MoveTo (Salt, iTween.Hash ("x", 0.02f, "y", 0.95f, "time", 0.3f, "easetype", iTween.EaseType.linear,"looptype","pingpong"));

		yield return new WaitForSeconds(2f);

		GameObject.Find ("Particle_Salt").GetComponent<ParticleSystem> ().Stop ();

		iTween.RotateTo (Salt, iTween.Hash ("z", 0f, "time", 0.2f, "easetype", iTween.EaseType.linear));

		// Ends the endless ping-pong shake explicitly before Salt is sent back to its resting
		// spot.
		iTween.Stop (Salt, "MoveTo");

		yield return new  WaitForSeconds(0.3f);
		iTween.MoveTo (Salt, iTween.Hash ("x", -3.722248f, "y", -1.619513f, "time", 0.5f,"easetype",iTween.EaseType.spring));

		Indicator1.GetComponent<Renderer>().sortingOrder = 10;
		// Plate becomes the next object to use, and Indicator1 moves to point at it.
		Plate.AddComponent<Drag> ();

		iTween.MoveTo (Indicator1, iTween.Hash ("x", 3.07f, "y", -0.76f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

	
	}

	public void Rotate_Plate(){
		iTween.MoveTo (Plate, iTween.Hash ("x", 0.9298561f, "y", 1.19f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		// The tilt runs from 0.5 s to 0.9 s, just before Move_Plate hands the first pasta pieces
		// to Bowl at 1.0 s.
		iTween.RotateTo (Plate, iTween.Hash ("z", 57.87f, "time", 0.4f, "delay", 0.5f, "easetype", iTween.EaseType.linear));

		StartCoroutine ("Move_Plate");
	}

	IEnumerator Move_Plate(){

		iTween.ScaleTo (GameObject.Find ("Plate"), iTween.Hash ("scale", new Vector3 (0.7f, 0.7f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (1f);
		// Setting transform.parent keeps each piece's world position, so the pieces stay put until
		// the MoveTo calls below, which use world coordinates because isLocal is not set.
		GameObject.Find ("Pasta").transform.parent = GameObject.Find ("Bowl").transform;
		GameObject.Find ("Pasta1").transform.parent = GameObject.Find ("Bowl").transform;

		yield return new WaitForSeconds (0.2f);
		//Play Particle Sound in bowl
		GameObject.Find ("Particle_Sound").GetComponent<AudioSource> ().Play ();

		// Plate drops to order 4 and each piece is set to 5, so the pasta draws over the plate.
		Plate.GetComponent<Renderer> ().sortingOrder = 4;
		GameObject.Find ("Pasta").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.ScaleTo (GameObject.Find ("Pasta"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta"), iTween.Hash ("x", -0.45f, "y", -0.31f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		GameObject.Find ("Pasta1").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.ScaleTo (GameObject.Find ("Pasta1"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta1"), iTween.Hash ("x", -0.1109927f, "y", -0.34f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		// Pieces land in pairs: Pasta and Pasta1 at 1.2 s, Pasta2 and Pasta3 at 1.4 s, Pasta4 and
		// Pasta5 at 1.6 s.
		yield return new WaitForSeconds (0.2f);
		//Play Boil Sound in bowl
		GameObject.Find ("Boil_Sound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Pasta2").transform.parent = GameObject.Find ("Bowl").transform;
		GameObject.Find ("Pasta3").transform.parent = GameObject.Find ("Bowl").transform;

		GameObject.Find ("Pasta2").GetComponent<Renderer> ().sortingOrder = 5;
		GameObject.Find ("Pasta3").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.ScaleTo (GameObject.Find ("Pasta2"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta2"), iTween.Hash ("x", -0.33f, "y", -0.31f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		iTween.ScaleTo (GameObject.Find ("Pasta3"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta3"), iTween.Hash ("x",-0.05343032f, "y",-0.4079518f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (0.2f);
		GameObject.Find ("Pasta4").transform.parent = GameObject.Find ("Bowl").transform;
		GameObject.Find ("Pasta5").transform.parent = GameObject.Find ("Bowl").transform;

		GameObject.Find ("Pasta4").GetComponent<Renderer> ().sortingOrder = 5;
		GameObject.Find ("Pasta5").GetComponent<Renderer> ().sortingOrder = 5;
		iTween.ScaleTo (GameObject.Find ("Pasta4"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta4"), iTween.Hash ("x", 0.276165f, "y", -0.3641973f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		iTween.ScaleTo (GameObject.Find ("Pasta5"), iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 0f), "time", 0.1f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Pasta5"), iTween.Hash ("x", 0.3833247f, "y", -0.3711109f, "time", 0.5f, "easetype", iTween.EaseType.linear));

		// Plate levels at 1.6 s and springs to its corner at 1.8 s.
		iTween.RotateTo (Plate, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.2f);


		iTween.MoveTo (Plate, iTween.Hash ("x", 3.288236f, "y", -2.105343f, "time", 0.3f, "easetype", iTween.EaseType.spring));
		// Placed instantly, not tweened, so the looping move below starts from this point.
		Indicator2.transform.position = new Vector2 (3.015112f, 2.634293f);
		yield return new WaitForSeconds (2f);


		Indicator2.GetComponent<Renderer>().sortingOrder = 10;
		iTween.MoveTo (Spoon3, iTween.Hash ("x", 3.257208f, "y", -0.08563223f, "time", 0.3f, "easetype", iTween.EaseType.easeInOutBounce));
		// LoopType.loop restarts each 1 s pass from the start point, beginning 0.7 s after this
		// call, about 3.8 s after Rotate_Plate.
		iTween.MoveTo (Indicator2, iTween.Hash ("x", -0.08103609f, "y", 1.031581f, "time", 1f, "looptype", iTween.LoopType.loop,"delay",0.7f));
	}

	/// <summary>
	/// Picks the piece indexed by Count_Spoon up onto Spoon3; neither this method nor Move_in_Palte
	/// changes the counter, so it must stay the same until that piece is dropped or a different
	/// piece would be moved.
	/// </summary>
	public void Move_pasta(){


		Indicator1.GetComponent<Renderer> ().sortingOrder = 10;
		Indicator2.GetComponent<Renderer> ().sortingOrder = 0;

		// Counts above 5, including 6 and 7 once the scene is finished, do nothing; a count of 2,
		// for example, takes "Pasta2".
		if (GameManager.Instance.Count_Spoon <= 5) {

			if (GameManager.Instance.Count_Spoon == 0) {


				GameObject.Find ("Pasta").transform.parent = Spoon3.transform;
				// Local (0, -0.17) is relative to Spoon3, and as its child the piece moves with
				// the spoon.
				iTween.MoveTo (GameObject.Find ("Pasta"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			if (GameManager.Instance.Count_Spoon == 1) {


				GameObject.Find ("Pasta1").transform.parent = Spoon3.transform;
				iTween.MoveTo (GameObject.Find ("Pasta1"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			if (GameManager.Instance.Count_Spoon == 2) {

				GameObject.Find ("Pasta2").transform.parent = Spoon3.transform;
				iTween.MoveTo (GameObject.Find ("Pasta2"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			if (GameManager.Instance.Count_Spoon == 3) {

				GameObject.Find ("Pasta3").transform.parent = Spoon3.transform;
				iTween.MoveTo (GameObject.Find ("Pasta3"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			if (GameManager.Instance.Count_Spoon == 4) {

				GameObject.Find ("Pasta4").transform.parent = Spoon3.transform;
				iTween.MoveTo (GameObject.Find ("Pasta4"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			if (GameManager.Instance.Count_Spoon == 5) {

				GameObject.Find ("Pasta5").transform.parent = Spoon3.transform;
				iTween.MoveTo (GameObject.Find ("Pasta5"), iTween.Hash ("x", 0f, "y", -0.17f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			}

			//Play Click Sound
			GameObject.Find ("Click_Sound2").GetComponent<AudioSource> ().Play ();
		}

	}
	/// <summary>
	/// Drops the piece indexed by Count_Spoon onto Plate. There is no range check, so stars and
	/// sound play even for a count outside 0 to 5.
	/// </summary>
	public void Move_in_Palte(){

		Indicator2.GetComponent<Renderer> ().sortingOrder = 10;
		Indicator1.GetComponent<Renderer> ().sortingOrder = 0;

	
		if (GameManager.Instance.Count_Spoon == 0) {

			GameObject.Find ("Pasta").transform.parent = Plate.transform;
			// Pieces stack in a column on Plate, at local y from 0.351 for Pasta down to -0.264
			// for Pasta5.
			iTween.MoveTo (GameObject.Find ("Pasta"), iTween.Hash ("x", 0.02466226f, "y", 0.3512627f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			// Undoes the 0.5 scale given in the bowl; with no time given, iTween uses its default
			// duration.
			iTween.ScaleTo (GameObject.Find ("Pasta"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			// Levels the piece in world space, removing any tilt it picked up on the spoon.
			iTween.RotateTo (GameObject.Find ("Pasta"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));

		}

		if (GameManager.Instance.Count_Spoon == 1) {

			GameObject.Find ("Pasta1").transform.parent = Plate.transform;
			iTween.MoveTo (GameObject.Find ("Pasta1"), iTween.Hash ("x", 0.03303695f, "y", 0.1867187f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			iTween.ScaleTo (GameObject.Find ("Pasta1"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			iTween.RotateTo (GameObject.Find ("Pasta1"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}

		if (GameManager.Instance.Count_Spoon == 2) {

			GameObject.Find ("Pasta2").transform.parent = Plate.transform;
			iTween.MoveTo (GameObject.Find ("Pasta2"), iTween.Hash ("x", 0.03303719f, "y", 0.06009197f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			iTween.ScaleTo (GameObject.Find ("Pasta2"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			iTween.RotateTo (GameObject.Find ("Pasta2"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}

		if (GameManager.Instance.Count_Spoon == 3) {
			GameObject.Find ("Pasta3").transform.parent = Plate.transform;
			iTween.MoveTo (GameObject.Find ("Pasta3"), iTween.Hash ("x", 0.04095149f, "y",-0.04279222f,"time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true)); 
			iTween.ScaleTo (GameObject.Find ("Pasta3"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			iTween.RotateTo (GameObject.Find ("Pasta3"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}

		if (GameManager.Instance.Count_Spoon == 4) {

			GameObject.Find ("Pasta4").transform.parent = Plate.transform;
			iTween.MoveTo (GameObject.Find ("Pasta4"), iTween.Hash ("x", 0.03303695f, "y", -0.1456764f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			iTween.ScaleTo (GameObject.Find ("Pasta4"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			iTween.RotateTo (GameObject.Find ("Pasta4"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}

		if (GameManager.Instance.Count_Spoon == 5) {
			GameObject.Find ("Pasta5").transform.parent = Plate.transform;
			iTween.MoveTo (GameObject.Find ("Pasta5"), iTween.Hash ("x", 0.03303719f, "y",-0.2643888f,"time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce, "isLocal", true));
			iTween.ScaleTo (GameObject.Find ("Pasta5"), iTween.Hash ("scale", new Vector3 (1f, 1f, 0f)));
			iTween.RotateTo (GameObject.Find ("Pasta5"), iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}

		GameObject.Find ("Particle_Star").GetComponent<ParticleSystem> ().Play ();

		//Play Particle sound
		GameObject.Find ("Particle_Sound2").GetComponent<AudioSource>().Play();
	
	}

	/// <summary>
	/// Shows an interstitial ad, then loads build index 4 after 0.5 s, giving the click sound that
	/// long before the scene is replaced.
	/// </summary>
	IEnumerator Next1(){
		//Show Ads
		AdsHandler.Instance.ShowIntestitial();
		
		//Play Click Sound
		GameObject.Find ("Click_Sound").GetComponent<AudioSource> ().Play ();

		yield return new WaitForSeconds (0.5f);



		Application.LoadLevel (4);
	}

	// Update is called once per frame
	void Update () {
	

		// GetKey is true on every frame the key is held, and 2 is a build index, so reordering the
		// build list changes the destination.
		if (Input.GetKey (KeyCode.Escape)) {
			
			Application.LoadLevel(2);
		}


		// Finish step once six pieces have been placed: hides both indicators, shows Next and
		// sends Spoon3 off to x 7.
		if (GameManager.Instance.Count_Spoon == 6) {

			Indicator2.GetComponent<Renderer>().sortingOrder = 0;
			Indicator1.GetComponent<Renderer>().sortingOrder = 0;
			iTween.MoveTo (Next, iTween.Hash ("x", 4.006178f, "y", 0.84f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));




			// Removes the spoon's Drag so it cannot pick up anything else.
			Destroy (Spoon3.GetComponent<Drag> ());

			GameObject.Find ("Particle_Star1").GetComponent<ParticleSystem> ().Play ();

			iTween.MoveTo (Spoon3, iTween.Hash ("x", 7.006178f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

			//Stop Boil sound
			GameObject.Find ("Boil_Sound").GetComponent<AudioSource> ().Stop ();

			//Play Well Done! sound
			GameObject.Find ("Well_Sound").GetComponent<AudioSource> ().Play ();

			// Moving past 6 makes this block run for a single frame; without it, every frame would
			// restart these tweens and sounds.
			GameManager.Instance.Count_Spoon = 7;

		}
	}
}
