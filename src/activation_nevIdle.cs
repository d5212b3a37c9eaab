using UnityEngine;

/// <summary>
/// Idle enemy that starts NevMesh once the player attacks while not paused.
/// </summary>
public class activation_nevIdle : MonoBehaviour {
	public NevMesh nmesh;
	void Start () {
	nmesh.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	 {
		if(!Score.isPausee && FPSInputController.attack)
		{
		nmesh.enabled = true;
		}
	
	}
}
