/*
 * Runs a cooking scene as a fixed chain of steps: ingredients pop in one by one, and each later
 * ingredient gets a Drag component only when the step before it has finished. Each public Rotate_*
 * method tilts an item over the pan and starts a coroutine of the same stem. That coroutine plays
 * the pour or shake effects, returns the item to its shelf spot, arms the next item and moves the
 * pointer Indicator1 to it. The chain runs oil, stove button, onion, Gren, meat, sugar, salt,
 * pepper, ketchup, spoon. Update then runs a one-time crossfade gated by the shared flag
 * GameManager.Instance.Play_ani, and the crossfade ends by bringing in Next.
 */
using UnityEngine;
using System.Collections;

public class Scene1 : MonoBehaviour {
public GameObject Oil;
public GameObject Onion;
public GameObject Gren;
public GameObject Meat;
public GameObject Salt;
public GameObject Peper;
public GameObject Ketchup;
public GameObject Sugar;
public GameObject Indicator1;
public GameObject Indicator2;
/// <summary>
/// Scaled to (1.5, 2) while the oil pours in Move_oil.
/// </summary>
public GameObject Oil_Layer;
/// <summary>
/// Kept off screen until the final crossfade in Update completes, then moved to (4.006178, 0.84).
/// </summary>
public GameObject Next;
/// <summary>
/// Must hold at least seven colors, because every star burst picks Mycolors[Random.Range(0,7)], and
/// the integer overload returns 0 to 6; fewer entries throws at the first burst.
/// </summary>
public Color[] Mycolors;

void Start () {
// Particles get order 7 and stars get order 15, so they draw above ingredients (set to 5 in the
// coroutines) and above Indicator1 (set to 10); stars stay on top of everything.
GameObject.Find("Particle_Fire").GetComponent<Renderer>().sortingOrder=7;
GameObject.Find("Particle_Fire1").GetComponent<Renderer>().sortingOrder=7;
GameObject.Find("Particle_Sugar").GetComponent<Renderer>().sortingOrder=7;
GameObject.Find("Particle_Salt").GetComponent<Renderer>().sortingOrder=7;
GameObject.Find("Particle_Peper").GetComponent<Renderer>().sortingOrder=7;
GameObject.Find("Particle_Star").GetComponent<Renderer>().sortingOrder=15;
GameObject.Find("Particle_Star1").GetComponent<Renderer>().sortingOrder=15;
GameObject.Find("Particle_Star2").GetComponent<Renderer>().sortingOrder=15;
// Setting the flag true here keeps Update's crossfade idle until it is cleared.
GameManager.Instance.Play_ani=true;
StartCoroutine("Scale_Items");
}

/// <summary>
/// Pops the items in with staggered starts. Oil at 0.5s, then one every 0.4s: Ketchup 0.9s, Sugar
/// 1.3s, Onion 1.7s, Gren 2.1s, Salt 2.5s, Peper 2.9s, Meat 3.3s, Indicator1 3.7s. Different target
/// scales give each sprite its own proportions.
/// </summary>
IEnumerator Scale_Items(){
yield return new WaitForSeconds(0.5f);
iTween.ScaleTo(Oil, iTween.Hash("scale",new Vector3(1.2f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Ketchup, iTween.Hash("scale",new Vector3(1.2f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Sugar, iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Onion, iTween.Hash("scale",new Vector3(1.2f,1.2f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Gren, iTween.Hash("scale",new Vector3(1.2f,1.2f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Salt, iTween.Hash("scale",new Vector3(1.2f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Peper, iTween.Hash("scale",new Vector3(1.2f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Meat, iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
yield return new WaitForSeconds(0.4f);
iTween.ScaleTo(Indicator1, iTween.Hash("scale",new Vector3(1.0f,1.0f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
// The 0.6s wait lets Indicator1's 0.5s grow finish before the pulsing tween takes over its scale.
yield return new WaitForSeconds(0.6f);
// Pingpong loops forever between the current scale and 1.2, so the pointer keeps pulsing wherever
// it is moved later.
iTween.ScaleTo(Indicator1, iTween.Hash("scale",new Vector3(1.2f,1.2f,0.0f),"time",0.4f,"easetype",iTween.EaseType.easeInOutBounce,"looptype","pingpong"));
}

/// <summary>
/// Moves the bottle over the pan in 0.5s, then tilts it from 0.8s to 1.5s. Move_oil waits exactly
/// 1.5s, so pouring starts as the tilt ends.
/// </summary>
public void Rotate_Oil(){
iTween.MoveTo(Oil, iTween.Hash("x",-1.285525f,"y",0.4258013f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Oil, iTween.Hash("z",253.94f,"time",0.7f,"delay",0.8f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_oil");
}

IEnumerator Move_oil(){
yield return new WaitForSeconds(1.5f);
// Raising the pour animation to order 5 shows it; setting it back to 0 after the pour hides it
// behind the scene.
GameObject.Find("Oil_An").GetComponent<Renderer>().sortingOrder=5;
GameObject.Find("Oil_An").GetComponent<tk2dSpriteAnimator>().Play();
GameObject.Find("Oil_Sound").GetComponent<AudioSource>().Play();
// With the 0.8s delay and 2s duration, the layer stops growing 2.8s into the 3.5s wait, so it is
// full before the bottle leaves.
iTween.ScaleTo(Oil_Layer, iTween.Hash("scale",new Vector3(1.5f,2f,0.0f),"delay",0.8f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(3.5f);
GameObject.Find("Oil_An").GetComponent<Renderer>().sortingOrder=0;
GameObject.Find("Oil_An").GetComponent<tk2dSpriteAnimator>().Stop();
// The 0.3s return rotation ends before the 0.4s-delayed move starts, so the bottle travels back
// upright.
iTween.RotateTo(Oil, iTween.Hash("z",0f,"time",0.3f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(Oil, iTween.Hash("x",-2.954279f,"y",-1.057919f,"time",0.5f,"delay",0.4f,"easetype",iTween.EaseType.spring));
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
// The stove button only becomes pressable here, after the oil step, so the stove cannot be lit
// before oil is in the pan.
GameObject.Find("Stove_btn").GetComponent<tk2dButton>().enabled=true;
iTween.MoveTo(Indicator1, iTween.Hash("x",-0.15f,"y",-1.64f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Disables Stove_btn first so that a second press cannot restart the fire scale or move the
/// pointer again. The Drag on Onion makes the onion the next step.
/// </summary>
void TurnOn_Stove(){
GameObject.Find("Stove_btn").GetComponent<tk2dButton>().enabled=false;
iTween.ScaleTo(GameObject.Find("Fire"), iTween.Hash("scale",new Vector3(0.6f,0.6f,0.0f),"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.MoveTo(Indicator1, iTween.Hash("x",3.899701f,"y",-1.413467f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
Onion.AddComponent<Drag>();
}

/// <summary>
/// Same pattern as the oil: move over the pan, then tilt 57.87° between 0.5s and 0.9s. Move_Onion's
/// 1s wait starts just after the tilt ends.
/// </summary>
public void Rotate_Onion(){
iTween.MoveTo(Onion, iTween.Hash("x",0.9298561f,"y",0.1392599f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Onion, iTween.Hash("z",57.87f,"time",0.4f,"delay",0.5f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Onion");
}

IEnumerator Move_Onion(){
yield return new WaitForSeconds(1);
// The object found by name is reparented under Bowl and slid into it. The Onion field is rotated
// back and returned to its shelf spot on its own, so the two are driven separately.
GameObject.Find("Onion").transform.parent=GameObject.Find("Bowl").transform;
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(GameObject.Find("Onion"), iTween.Hash("x",-0.1848466f,"y",-0.74f,"time",0.5f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("Onion"), iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.5f);
// Order 5 puts the added onion on the same layer as the other pan contents.
GameObject.Find("Onion").GetComponent<Renderer>().sortingOrder=5;
GameObject.Find("Particle_Fire").GetComponent<ParticleSystem>().Play();
// Only the onion step plays Boil_Sound.
GameObject.Find("Boil_Sound").GetComponent<AudioSource>().Play();
iTween.RotateTo(Onion, iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
iTween.MoveTo(Onion, iTween.Hash("x",4.041952f,"y",-2.436302f,"time",0.5f,"easetype",iTween.EaseType.spring));
// Adding Drag to Gren is what unlocks the next ingredient; the pointer follows 0.2s later.
Gren.AddComponent<Drag>();
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(Indicator1, iTween.Hash("x",2.508022f,"y",-1.402769f,"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Shares the onion's exact over-pan position and tilt, so Move_Green's 1s wait lines up the same
/// way.
/// </summary>
public void Rotate_OnionG(){
iTween.MoveTo(Gren, iTween.Hash("x",0.9298561f,"y",0.1392599f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Gren, iTween.Hash("z",57.87f,"time",0.4f,"delay",0.5f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Green");
}

IEnumerator Move_Green(){
yield return new WaitForSeconds(1);
// "Leaf" is the object found by name that is actually moved into the bowl, while Gren itself is
// only rotated and returned.
GameObject.Find("Leaf").transform.parent=GameObject.Find("Bowl").transform;
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(GameObject.Find("Leaf"), iTween.Hash("x",-0.42f,"y",-0.74f,"time",0.5f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("Leaf"), iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.5f);
GameObject.Find("Leaf").GetComponent<Renderer>().sortingOrder=5;
// Restarts Particle_Fire, which is already started in the onion step.
GameObject.Find("Particle_Fire").GetComponent<ParticleSystem>().Play();
iTween.RotateTo(Gren, iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
iTween.MoveTo(Gren, iTween.Hash("x",2.665128f,"y",-2.427844f,"time",0.5f,"easetype",iTween.EaseType.spring));
// Arms Meat as the next step.
Meat.AddComponent<Drag>();
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(Indicator1, iTween.Hash("x",3.830702f,"y",-0.5802621f,"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
}

public void Rotate_Meat(){
iTween.MoveTo(Meat, iTween.Hash("x",0.9298561f,"y",0.1392599f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Meat, iTween.Hash("z",57.87f,"time",0.4f,"delay",0.5f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Meat");
}

/// <summary>
/// Same flow as Move_Onion, but the meat lands at x 0.453914 and the second fire particle,
/// Particle_Fire1, is started. Particle_Fire1 runs until Move_Salt stops it.
/// </summary>
IEnumerator Move_Meat(){
yield return new WaitForSeconds(1);
GameObject.Find("Meat").transform.parent=GameObject.Find("Bowl").transform;
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(GameObject.Find("Meat"), iTween.Hash("x",0.453914f,"y",-0.74f,"time",0.5f,"easetype",iTween.EaseType.linear));
iTween.RotateTo(GameObject.Find("Meat"), iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.5f);
GameObject.Find("Meat").GetComponent<Renderer>().sortingOrder=5;
GameObject.Find("Particle_Fire1").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
iTween.RotateTo(Meat, iTween.Hash("z",0f,"time",0.4f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
iTween.MoveTo(Meat, iTween.Hash("x",3.95183f,"y",-1.660306f,"time",0.5f,"easetype",iTween.EaseType.spring));
// Arms Sugar; the pointer moves to it after 0.2s.
Sugar.AddComponent<Drag>();
yield return new WaitForSeconds(0.2f);
iTween.MoveTo(Indicator1, iTween.Hash("x",-2.344608f,"y",-1.186015f,"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
}

public void Rotate_Sugar(){
// Reuses the oil bottle's pour position, with a 315.8° tilt that ends at 1.5s, matching
// Move_Sugar's first wait.
iTween.MoveTo(Sugar, iTween.Hash("x",-1.285525f,"y",0.4258013f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Sugar, iTween.Hash("z",315.8f,"time",0.7f,"delay",0.8f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Sugar");
}

IEnumerator Move_Sugar(){
yield return new WaitForSeconds(1.5f);
GameObject.Find("Particle_Sugar").GetComponent<ParticleSystem>().Play();
GameObject.Find("Flour_Sound").GetComponent<AudioSource>().Play();
// Over the same 2s, Sugar_in grows to full size while Sugr shrinks to zero, so the amount appears
// to move from container to pan.
iTween.ScaleTo(GameObject.Find("Sugar_in"), iTween.Hash("scale",new Vector3(1f,1f,0f),"time",2f,"easetype",iTween.EaseType.linear));
iTween.ScaleTo(GameObject.Find("Sugr"), iTween.Hash("scale",new Vector3(0f,0f,0f),"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(3.5f);
// The particle has to be stopped explicitly, because nothing else here ends it.
GameObject.Find("Particle_Sugar").GetComponent<ParticleSystem>().Stop();
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
iTween.RotateTo(Sugar, iTween.Hash("z",0f,"time",0.3f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(Sugar, iTween.Hash("x",-2.11f,"y",-2.35f,"time",0.5f,"delay",0.4f,"easetype",iTween.EaseType.spring));
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
// Arms Salt as the next step.
Salt.AddComponent<Drag>();
iTween.MoveTo(Indicator1, iTween.Hash("x",2.047609f,"y",-0.1477962f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Faster than the pour steps: the move takes 0.3s and the flip to 180° runs from 0.8s to 1.0s.
/// </summary>
public void Rotate_Salt(){
iTween.MoveTo(Salt, iTween.Hash("x",0.02f,"y",0.67f,"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Salt, iTween.Hash("z",180f,"time",0.2f,"delay",0.8f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Salt");
}

IEnumerator Move_Salt(){
yield return new WaitForSeconds(0.5f);
GameObject.Find("Salt_Sound").GetComponent<AudioSource>().Play();
GameObject.Find("Particle_Salt").GetComponent<ParticleSystem>().Play();
// The pingpong MoveTo shakes the shaker between y 0.67 and 0.4 with no end of its own. The
// iTween.Stop two seconds later is what ends it.
iTween.MoveTo(Salt, iTween.Hash("x",0.02f,"y",0.4f,"time",0.3f,"easetype",iTween.EaseType.linear,"looptype","pingpong"));
yield return new WaitForSeconds(2);
GameObject.Find("Particle_Salt").GetComponent<ParticleSystem>().Stop();
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
iTween.RotateTo(Salt, iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
// The looping MoveTo must be stopped before the return MoveTo is issued 0.3s later, or the two
// tweens would fight over the position.
iTween.Stop(Salt,"MoveTo");
yield return new WaitForSeconds(0.3f);
iTween.MoveTo(Salt, iTween.Hash("x",2.158532f,"y",-1.265428f,"time",0.5f,"easetype",iTween.EaseType.spring));
Indicator1.GetComponent<Renderer>().sortingOrder=10;
Peper.AddComponent<Drag>();
// Ends the meat step's fire particle here.
GameObject.Find("Particle_Fire1").GetComponent<ParticleSystem>().Stop();
iTween.MoveTo(Indicator1, iTween.Hash("x",2.72f,"y",-0.1477962f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Same motion as the salt shaker, and Move_peper reuses Salt_Sound.
/// </summary>
public void Rotate_Peper(){
iTween.MoveTo(Peper, iTween.Hash("x",0.02f,"y",0.67f,"time",0.3f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Peper, iTween.Hash("z",180f,"time",0.2f,"delay",0.8f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_peper");
}

IEnumerator Move_peper(){
yield return new WaitForSeconds(0.5f);
GameObject.Find("Salt_Sound").GetComponent<AudioSource>().Play();
GameObject.Find("Particle_Peper").GetComponent<ParticleSystem>().Play();
iTween.MoveTo(Peper, iTween.Hash("x",0.02f,"y",0.4f,"time",0.3f,"easetype",iTween.EaseType.linear,"looptype","pingpong"));

yield return new WaitForSeconds(2);
GameObject.Find("Particle_Peper").GetComponent<ParticleSystem>().Stop();
iTween.RotateTo(Peper, iTween.Hash("z",0f,"time",0.2f,"easetype",iTween.EaseType.linear));
// Stops only the looping MoveTo; the rotation back to 0 issued just before keeps running.
iTween.Stop(Peper,"MoveTo");
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.3f);
iTween.MoveTo(Peper, iTween.Hash("x",2.896835f,"y",-1.28274f,"time",0.5f,"easetype",iTween.EaseType.spring));
Indicator1.GetComponent<Renderer>().sortingOrder=10;
// Arms Ketchup as the next step.
Ketchup.AddComponent<Drag>();
iTween.MoveTo(Indicator1, iTween.Hash("x",-4.2f,"y",0.13f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Uses the same position and 253.94° tilt as the oil bottle, and the same 1.5s lead-in.
/// </summary>
public void Rotate_Ketchup(){
iTween.MoveTo(Ketchup, iTween.Hash("x",-1.285525f,"y",0.4258013f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
iTween.RotateTo(Ketchup, iTween.Hash("z",253.94f,"time",0.7f,"delay",0.8f,"easetype",iTween.EaseType.linear));
StartCoroutine("Move_Ketchup");
}

IEnumerator Move_Ketchup(){
yield return new WaitForSeconds(1.5f);
GameObject.Find("Ktchp_An").GetComponent<Renderer>().sortingOrder=5;
GameObject.Find("Ktchp_An").GetComponent<tk2dSpriteAnimator>().Play();
GameObject.Find("Ketchup_Sound").GetComponent<AudioSource>().Play();
// Ketchup_in finishes growing at 0.8s + 2s = 2.8s, inside the 3.5s pour wait.
iTween.ScaleTo(GameObject.Find("Ketchup_in"), iTween.Hash("scale",new Vector3(1,1,0.0f),"delay",0.8f,"time",2f,"easetype",iTween.EaseType.linear));
yield return new WaitForSeconds(3.5f);
GameObject.Find("Ktchp_An").GetComponent<Renderer>().sortingOrder=0;
GameObject.Find("Ktchp_An").GetComponent<tk2dSpriteAnimator>().Stop();
iTween.RotateTo(Ketchup, iTween.Hash("z",0f,"time",0.3f,"easetype",iTween.EaseType.linear));
iTween.MoveTo(Ketchup, iTween.Hash("x",-4.068795f,"y",-1.252628f,"time",0.5f,"delay",0.4f,"easetype",iTween.EaseType.spring));
// Spoon is the last item armed. The existing comment in Update describes how stirring it clears
// Play_ani.
GameObject.Find("Spoon").AddComponent<Drag>();
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle_Sound").GetComponent<AudioSource>().Play();
// The color is set after Play() here, so this burst's new color may only show on particles emitted
// from now on.
GameObject.Find("Particle_Star").GetComponent<ParticleSystem>().startColor=Mycolors[Random.Range(0,7)];
yield return new WaitForSeconds(0.5f);
Indicator1.GetComponent<Renderer>().sortingOrder=10;
// Stops the fire particle started in the onion step, so no fire effect remains during stirring.
GameObject.Find("Particle_Fire").GetComponent<ParticleSystem>().Stop();
iTween.MoveTo(Indicator1, iTween.Hash("x",-3.73f,"y",-1.67f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}

/// <summary>
/// Nothing in this class starts Next1. The 0.5s wait lets Click_Sound start before the scene at
/// build index 2 is requested.
/// </summary>
IEnumerator Next1(){
GameObject.Find("Click_Sound").GetComponent<AudioSource>().Play();
yield return new WaitForSeconds(0.5f);
// Application.LoadLevel does not end this method, so the interstitial call and the TimerObject
// reset below still run.
Application.LoadLevel(2);
AdsHandler.Instance.ShowIntestitial();
GameManager.Instance.TimerObject=60f;
}

/// <summary>
/// Polled every frame. GetKey is true on every frame while Escape is held, so LoadLevel(0) is
/// requested on each of those frames.
/// </summary>
void Update () {
if(Input.GetKey(KeyCode.Escape)){
Application.LoadLevel(0);
}
// Play_ani works as a lock: Start sets it true, and Drag clears it while the spoon stirs in the pan
// to run the fade; the fade sets it true again once finished, so the finish block below runs once.
if(!GameManager.Instance.Play_ani){
// Meat's alpha is the clock for the whole fade. If it is already 0 or below when Play_ani clears,
// nothing fades and the finish block never runs.
if(GameObject.Find("Meat").GetComponent<tk2dSprite>().color.a>0){
// Each frame, the six pan sprites lose 0.003 alpha and Bowl2 gains 0.003, a crossfade tied to
// frame count. From alpha 1 it takes 334 frames, about 5.6s at 60 fps. RGB is forced to white.
GameObject.Find("Oil1").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Oil1").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Sugar_in").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Sugar_in").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Ketchup_in").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Ketchup_in").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Leaf").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Leaf").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Meat").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Meat").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Onion").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Onion").GetComponent<tk2dSprite>().color.a-0.003f);
GameObject.Find("Bowl2").GetComponent<tk2dSprite>().color= new Vector4(1,1,1,GameObject.Find("Bowl2").GetComponent<tk2dSprite>().color.a+0.003f);
// The check runs right after the decrement, in the same frame. After 333 frames Meat's alpha is
// about 0.001, so the block fires on frame 334, at about -0.002.
if(GameObject.Find("Meat").GetComponent<tk2dSprite>().color.a<0 && !GameManager.Instance.Play_ani){
// Setting Play_ani back to true at once stops both the fade and this block on the next frame.
GameManager.Instance.Play_ani=true;
GameObject.Find("Particle_Star1").GetComponent<ParticleSystem>().Play();
GameObject.Find("Particle2_Sound").GetComponent<AudioSource>().Play();
// Removing Drag stops further dragging before the spoon is sent back to (-2.89, -2.324764).
Destroy(GameObject.Find("Spoon").GetComponent<Drag>());
iTween.MoveTo(GameObject.Find("Spoon"), iTween.Hash("x",-2.89f,"y",-2.324764f,"time",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
// The 0.5s delay brings Next in after the spoon's 0.5s return has finished.
iTween.MoveTo(Next, iTween.Hash("x",4.006178f,"y",0.84f,"time",0.5f,"delay",0.5f,"easetype",iTween.EaseType.easeInOutBounce));
}
}
}
}
}
