/*
 * Runs one cooking step as a scripted sequence: pasta pieces are stacked on a tray, two bowls are
 * poured to grow sauce layers, and the tray is baked in an oven under a ten-second countdown.
 * Progress lives in GameManager.Instance counters (Count_Pasta, Count_Layer3, Count_Layer4, Timer,
 * Start_Timer), which Start resets and the public handlers advance. Each stage ends by adding a
 * Drag component or enabling a button on the next object, so stages unlock in a fixed order: P1 to
 * P6, Bowl2, Bowl3, P7 to P12, Bowl2, Bowl3, oven, On_Btn. Update watches the counters to move the
 * indicator between pasta rounds and runs the countdown. Motion is done with iTween tweens timed
 * by coroutine waits.
 */
using System.Collections;
using UnityEngine;

public class Scene4 : MonoBehaviour
{

	/// <summary>
	/// Indicator3 is the pulsing pointer, moved between fixed positions as each stage unlocks;
	/// Indicator4 is only ever set to sorting order 0 here.
	/// </summary>
	public GameObject Indicator3;
	public GameObject Indicator4;
	/// <summary>
	/// P1 to P6 are stacked by Move_pasta3 and P7 to P12 by Move_pasta4 into the same six tray
	/// slots; each piece gets Drag only once the piece before it is placed.
	/// </summary>
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	public GameObject P5;
	public GameObject P6;
	public GameObject P7;
	public GameObject P8;
	public GameObject P9;
	public GameObject P10;
	public GameObject P11;
	public GameObject P12;
	/// <summary>
	/// Every placed piece is parented to Tray, so the whole stack follows the tray when it is
	/// tweened out after baking.
	/// </summary>
	public GameObject Tray;
	/// <summary>
	/// Sauce layers shown by scaling to 1: Layer3 and Layer5 come from Bowl2's first and second
	/// pour, Layer4 and Layer6 from Bowl3's.
	/// </summary>
	public GameObject Layer3;
	public GameObject Layer4;
	public GameObject Layer5;
	public GameObject Layer6;
	public GameObject Bowl2;
	public GameObject Bowl3;
	public GameObject Plate;
	/// <summary>
	/// Each run of Move_Bowl3 slides Plat2 in and Plate off to the right.
	/// </summary>
	public GameObject Plat2;
	public GameObject Oven;
	public GameObject Next;
	/// <summary>
	/// Shows the countdown as "Time: n"; it stays empty until the countdown starts.
	/// </summary>
	public tk2dTextMesh Time1;

	// Use this for initialization
	void Start()
	{
		// The counters live on GameManager.Instance rather than on this component, so they are
		// reset here; Start_Timer true keeps Update from counting down until Start_Time clears it.
		GameManager.Instance.Count_Pasta = 0;
		Indicator4.GetComponent<Renderer>().sortingOrder = 0;
		GameManager.Instance.Count_Layer3 = 0;
		GameManager.Instance.Count_Layer4 = 0;
		GameManager.Instance.Timer = 10;
		Time1.text = string.Empty;
		GameManager.Instance.Start_Timer = true;
		// Order 15 draws both star particle objects above the scene sprites; both must exist under
		// these names for Find to return them.
		GameObject.Find("Particle_Star1").GetComponent<Renderer>().sortingOrder = 15;
		GameObject.Find("Particle_Star2").GetComponent<Renderer>().sortingOrder = 15;

		// Started by its name string, so the string must match the coroutine's method name.
		StartCoroutine("Scale_Items");
	}

	/// <summary>
	/// Pops the four props in one after another at 0.5 s intervals, then brings Indicator3 to the
	/// front and pulses it between its current scale and 1.2 in an endless ping-pong loop.
	/// </summary>
	IEnumerator Scale_Items()
	{

		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(Bowl3, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(Bowl2, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(Plate, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(Tray, iTween.Hash("scale", new Vector3(1f, 1f, 0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		yield return new WaitForSeconds(0.6f);
		Indicator3.GetComponent<Renderer>().sortingOrder = 15;
		iTween.ScaleTo(Indicator3, iTween.Hash("scale", new Vector3(1.2f, 1.2f, 0), "time", 0.4f, "easetype", iTween.EaseType.linear, "looptype", "pingpong"));
	}

	/// <summary>
	/// Count_Pasta 0 to 5 selects P1 to P6, which is parented to Tray, moved into its slot and
	/// widened, and the following piece is made draggable with a 1.82 by 0.38 collider. The count
	/// is incremented on every call, even when no branch matches.
	/// </summary>
	public void Move_pasta3()
	{
		Indicator3.GetComponent<Renderer>().sortingOrder = 15;
		Indicator4.GetComponent<Renderer>().sortingOrder = 0;
		// Slots step down about 0.09 to 0.13 in y per piece while the x scale widens from 1.6 to
		// 1.9, so lower pieces appear wider.
		if (GameManager.Instance.Count_Pasta == 0)
		{
			P1.transform.parent = Tray.transform;
			iTween.MoveTo(P1, iTween.Hash("x", 0.2098272f, "y", -1.417672f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P1, iTween.Hash("scale", new Vector3(1.6f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P2.AddComponent<Drag>();
			P2.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 1)
		{
			P2.transform.parent = Tray.transform;
			iTween.MoveTo(P2, iTween.Hash("x", 0.19f, "y", -1.53f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P2, iTween.Hash("scale", new Vector3(1.68f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P3.AddComponent<Drag>();
			P3.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);

		}
		else if (GameManager.Instance.Count_Pasta == 2)
		{

			P3.transform.parent = Tray.transform;
			iTween.MoveTo(P3, iTween.Hash("x", 0.1947268f, "y", -1.62f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P3, iTween.Hash("scale", new Vector3(1.73f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P4.AddComponent<Drag>();
			P4.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 3)
		{

			P4.transform.parent = Tray.transform;
			iTween.MoveTo(P4, iTween.Hash("x", 0.1895681f, "y", -1.74f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P4, iTween.Hash("scale", new Vector3(1.8f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P5.AddComponent<Drag>();
			P5.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 4)
		{
			P5.transform.parent = Tray.transform;
			iTween.MoveTo(P5, iTween.Hash("x", 0.19f, "y", -1.87f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P5, iTween.Hash("scale", new Vector3(1.86f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P6.AddComponent<Drag>();
			P6.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 5)
		{
			P6.transform.parent = Tray.transform;
			iTween.MoveTo(P6, iTween.Hash("x", 0.19f, "y", -1.974664f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P6, iTween.Hash("scale", new Vector3(1.9f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			// After the last piece Bowl2 becomes draggable instead, and the increment below takes
			// Count_Pasta to 6, which Update turns into 7.
			Bowl2.AddComponent<Drag>();
		}
		GameManager.Instance.Count_Pasta++;
		GameObject.Find("Put_Sound").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Second pasta round, keyed on Count_Pasta 7 to 12 with the same slot positions and scales as
	/// Move_pasta3; it starts at 7 because Update bumps 6 to 7, and it ends at 13, which Update
	/// bumps to 14.
	/// </summary>
	public void Move_pasta4()
	{
		Indicator3.GetComponent<Renderer>().sortingOrder = 15;
		Indicator4.GetComponent<Renderer>().sortingOrder = 0;

		if (GameManager.Instance.Count_Pasta == 7)
		{
			P7.transform.parent = Tray.transform;
			iTween.MoveTo(P7, iTween.Hash("x", 0.2098272f, "y", -1.417672f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P7, iTween.Hash("scale", new Vector3(1.6f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P8.AddComponent<Drag>();
			P8.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);

		}
		else if (GameManager.Instance.Count_Pasta == 8)
		{
			P8.transform.parent = Tray.transform;
			iTween.MoveTo(P8, iTween.Hash("x", 0.19f, "y", -1.53f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P8, iTween.Hash("scale", new Vector3(1.68f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P9.AddComponent<Drag>();
			P9.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);

		}
		else if (GameManager.Instance.Count_Pasta == 9)
		{

			P9.transform.parent = Tray.transform;
			iTween.MoveTo(P9, iTween.Hash("x", 0.1947268f, "y", -1.62f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P9, iTween.Hash("scale", new Vector3(1.73f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P10.AddComponent<Drag>();
			P10.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 10)
		{

			P10.transform.parent = Tray.transform;
			iTween.MoveTo(P10, iTween.Hash("x", 0.1895681f, "y", -1.74f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P10, iTween.Hash("scale", new Vector3(1.8f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P11.AddComponent<Drag>();
			P11.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		}
		else if (GameManager.Instance.Count_Pasta == 11)
		{
			P11.transform.parent = Tray.transform;
			iTween.MoveTo(P11, iTween.Hash("x", 0.19f, "y", -1.87f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P11, iTween.Hash("scale", new Vector3(1.86f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			P12.AddComponent<Drag>();
			P12.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);

		}
		else if (GameManager.Instance.Count_Pasta == 12)
		{
			P12.transform.parent = Tray.transform;
			iTween.MoveTo(P12, iTween.Hash("x", 0.19f, "y", -1.974664f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			iTween.ScaleTo(P12, iTween.Hash("scale", new Vector3(1.9f, 1f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			// Bowl2 gets Drag a second time, so its next pour takes the Count_Layer3 == 1 branch
			// in Move_Bowl.
			Bowl2.AddComponent<Drag>();
		}
		GameManager.Instance.Count_Pasta++;
		GameObject.Find("Put_Sound").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Moves Bowl2 over the tray, then tilts it to 301 degrees after a 0.5 s delay matching the
	/// move; Move_Bowl's own 0.5 s wait lines the pour animation up with the tilt.
	/// </summary>
	public void Rotate_Bowl2()
	{
		iTween.MoveTo(Bowl2, iTween.Hash("x", -0.9245564f, "y", -0.08244258f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.RotateTo(Bowl2, iTween.Hash("z", 301f, "time", 0.4f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine("Move_Bowl");

	}
	IEnumerator Move_Bowl()
	{
		yield return new WaitForSeconds(0.5f);

		GameObject.Find("Ani1").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Ani1").GetComponent<Renderer>().sortingOrder = 12;

		// The first pour grows Layer3 and squashes Layer2 to 70% height, and later pours grow
		// Layer5 and shrink Layer2 to nothing. Count_Layer3 is never set past 1, so every pour
		// after the first repeats the second branch.
		if (GameManager.Instance.Count_Layer3 == 0)
		{
			iTween.ScaleTo(Layer3, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("Layer2"), iTween.Hash("scale", new Vector3(1, 0.7f, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.Count_Layer3 = 1;

		}
		else if (GameManager.Instance.Count_Layer3 == 1)
		{
			iTween.ScaleTo(Layer5, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("Layer2"), iTween.Hash("scale", new Vector3(0, 0, 0), "time", 3f, "easetype", iTween.EaseType.linear));
		}
		// Waits out the 3 s layer tweens before hiding the pour animation and tilting the bowl
		// back.
		yield return new WaitForSeconds(3f);
		GameObject.Find("Ani1").GetComponent<Renderer>().sortingOrder = 0;
		GameObject.Find("Ani1").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.RotateTo(Bowl2, iTween.Hash("z", 0f, "time", 0.4f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);
		// Returns Bowl2 to its place and unlocks Bowl3, so the two bowls alternate.
		iTween.MoveTo(Bowl2, iTween.Hash("x", -3.30093f, "y", -2.255139f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(Indicator3, iTween.Hash("x", -3.439549f, "y", -0.07137263f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		Bowl3.AddComponent<Drag>();
	}
	public void Rotate_Bowl3()
	{
		iTween.MoveTo(Bowl3, iTween.Hash("x", -0.9245564f, "y", -0.08244258f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.RotateTo(Bowl3, iTween.Hash("z", 301f, "time", 0.4f, "delay", 0.5f, "easetype", iTween.EaseType.linear));
		StartCoroutine("Move_Bowl3");
	}
	/// <summary>
	/// Pours Bowl3 with Ani2 in the same way; Count_Layer4 goes from 0 to 1 on the first pour
	/// (Layer4 grows, Layer1 drops to 60% height) and from 1 to 2 on the second (Layer6 grows,
	/// Layer1 shrinks to nothing).
	/// </summary>
	IEnumerator Move_Bowl3()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("Ani2").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("Liquid_Sound").GetComponent<AudioSource>().Play();
		GameObject.Find("Ani2").GetComponent<Renderer>().sortingOrder = 12;
		if (GameManager.Instance.Count_Layer4 == 0)
		{

			iTween.ScaleTo(Layer4, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("Layer1"), iTween.Hash("scale", new Vector3(1, 0.6f, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.Count_Layer4 = 1;
		}
		else if (GameManager.Instance.Count_Layer4 == 1)
		{
			iTween.ScaleTo(Layer6, iTween.Hash("scale", new Vector3(1, 1, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(GameObject.Find("Layer1"), iTween.Hash("scale", new Vector3(0, 0, 0), "time", 3f, "easetype", iTween.EaseType.linear));
			GameManager.Instance.Count_Layer4 = 2;
		}

		yield return new WaitForSeconds(3f);
		GameObject.Find("Ani2").GetComponent<Renderer>().sortingOrder = 0;
		GameObject.Find("Ani2").GetComponent<tk2dSpriteAnimator>().Stop();

		iTween.RotateTo(Bowl3, iTween.Hash("z", 0f, "time", 0.4f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(Bowl3, iTween.Hash("x", -3.294166f, "y", -1.416364f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(Indicator3, iTween.Hash("x", 3.626342f, "y", -0.7910467f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		// Plate gets only an x target, so its y stays unchanged.
		iTween.MoveTo(Plate, iTween.Hash("x", 6.439549f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(Plat2, iTween.Hash("x", 3.712388f, "y", -1.870802f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));

		// Unlocks P7 to start the second pasta round. After the second pour Count_Layer4 is 2, so
		// the Drag just added is removed again and the oven is armed instead.
		P7.AddComponent<Drag>();
		P7.transform.GetComponent<BoxCollider>().size = new Vector2(1.82f, 0.38f);
		if (GameManager.Instance.Count_Layer4 == 2)
		{
			Destroy(P7.GetComponent<Drag>());
			iTween.MoveTo(Indicator3, iTween.Hash("x", 0.1433641f, "y", 0.9877325f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
			Oven.GetComponent<tk2dButton>().enabled = true;
			// ActionUp is set to the name of Open_Oven, the method below that the button is to run
			// on release.
			Oven.GetComponent<tk2dButton>().ActionUp = "Open_Oven";
		}
	}
	/// <summary>
	/// Disables the oven button so it fires once, enables the tray collider for the next drag, and
	/// turns off colliders on P1 to P12 by looking each up by name, so each must be an active
	/// object with a BoxCollider.
	/// </summary>
	void Open_Oven()
	{
		Oven.GetComponent<tk2dButton>().enabled = false;
		Oven.GetComponent<tk2dSprite>().SetSprite("oven-open");
		iTween.MoveTo(Indicator3, iTween.Hash("x", 0.1433641f, "y", -0.72f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		Tray.GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
		for (int i = 1; i < 13; i++)
		{
			GameObject.Find("P" + i).GetComponent<BoxCollider>().enabled = false;
		}
	}
	/// <summary>
	/// After 0.5 s it closes the oven, raises it to sorting order 15 and the indicator above it to
	/// 20, moves the indicator onto On_Btn and enables that button.
	/// </summary>
	public IEnumerator Close_Oven()
	{
		yield return new WaitForSeconds(0.5f);
		Oven.GetComponent<tk2dSprite>().SetSprite("oven-close");
		Oven.GetComponent<Renderer>().sortingOrder = 15;
		Indicator3.GetComponent<Renderer>().sortingOrder = 20;
		iTween.MoveTo(Indicator3, iTween.Hash("x", -0.8877406f, "y", 1.540349f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		GameObject.Find("On_Btn").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Click_Sound2").GetComponent<AudioSource>().Play();


	}
	/// <summary>
	/// Clearing Start_Timer lets Update count Timer down from 10 while Change_Sprite plays the bake
	/// on a matching schedule. On_Btn is disabled so a second press cannot restart it.
	/// </summary>
	void Start_Time()
	{
		Indicator3.GetComponent<Renderer>().sortingOrder = 0;
		GameManager.Instance.Start_Timer = false;
		GameObject.Find("On_Btn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Timer_Sound").GetComponent<AudioSource>().Play();
		StartCoroutine("Change_Sprite");
	}
	/// <summary>
	/// The waits add up to the countdown: after 2 s Layer6 switches to its baked sprite, and after
	/// 8 s more (10 s in all) the oven drops to order 2 and opens. The tray then tweens out, the
	/// stars play, and Next slides in after a 0.5 s wait plus a 0.5 s tween delay.
	/// </summary>
	IEnumerator Change_Sprite()
	{
		yield return new WaitForSeconds(2f);
		Layer6.GetComponent<tk2dSprite>().SetSprite("layer-after-baked");
		Layer6.GetComponent<tk2dSprite>().transform.localPosition = new Vector2(-0.04127532f, -0.1163768f);
		yield return new WaitForSeconds(8f);
		Oven.GetComponent<Renderer>().sortingOrder = 2;
		Oven.GetComponent<tk2dSprite>().SetSprite("oven-open");
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(Tray, iTween.Hash("scale", new Vector3(1f, 1f, 0), "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		iTween.MoveTo(Tray, iTween.Hash("x", 0.2698272f, "y", -1.803054f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
		GameObject.Find("Particle_Star1").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(Next, iTween.Hash("x", 4.006178f, "y",0.84f, "time", 0.5f, "delay", 0.5f, "easetype", iTween.EaseType.easeInOutBounce));
	}
	/// <summary>
	/// Plays the click and waits 0.5 s so the sound is heard before scene 5 replaces this one.
	/// </summary>
	IEnumerator Next1()
	{
		GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(5);
	}
	void Update()
	{
		// Escape returns to scene 3 on every frame it is held.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(3);
		}
		// Counts down only while Timer is positive and Start_Timer is false. The label truncates
		// toward zero: 9.7 shows "Time: 9", and a final value of -0.02 shows "Time: 0".
		if (GameManager.Instance.Timer > 0 && !GameManager.Instance.Start_Timer)
		{
			GameManager.Instance.Timer -= Time.deltaTime;
			Time1.text = "Time: " + (int)(GameManager.Instance.Timer);
			// The frame that takes Timer below zero plays the finish sounds and sets Start_Timer
			// again, so this block stops running.
			if (GameManager.Instance.Timer < 0 && !GameManager.Instance.Start_Timer)
			{

				GameObject.Find("Click_Sound2").GetComponent<AudioSource>().Play();
				GameObject.Find("Well_Sound").GetComponent<AudioSource>().Play();
				GameManager.Instance.Start_Timer = true;
			}

		}
		// A count of 6 means the first pasta round is done: the indicator moves to a fixed spot on
		// the left and the count jumps to 7 in the same frame, so this fires only once and matches
		// Move_pasta4's first case. A count of 13 is handled the same way for the second round.
		if (GameManager.Instance.Count_Pasta == 6)
		{
			iTween.MoveTo(Indicator3, iTween.Hash("x", -3.429468f, "y", -1.211035f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			GameManager.Instance.Count_Pasta = 7;
		}
		if (GameManager.Instance.Count_Pasta == 13)
		{
			iTween.MoveTo(Indicator3, iTween.Hash("x", -3.429468f, "y", -1.211035f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutBounce));
			GameManager.Instance.Count_Pasta = 14;
		}
	}
}
