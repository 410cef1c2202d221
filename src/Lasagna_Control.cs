using UnityEngine;

public class Lasagna_Control : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The object is kept across scene loads; each load of a scene holding it adds another
        // copy.
        DontDestroyOnLoad(this.gameObject);

    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
