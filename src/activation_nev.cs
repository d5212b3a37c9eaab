/*
 * Starts with the patrol behaviour on and NevMesh off, then swaps them for good once
 * FPSInputController.attack is set while not paused.
 */
using UnityEngine;

public class activation_nev : MonoBehaviour {

	public NevMesh nmesh;
	public PatrolBehavior pbehavior;
	void Start () {
	nmesh.enabled = false;
		pbehavior.enabled = true;
	}
	
	// Update is called once per frame
	void Update ()
	 {
		if(!Score.isPausee && FPSInputController.attack)
		{
		nmesh.enabled = true;
		pbehavior.enabled = false;
		}
	
	}
}
