using UnityEngine;

/// <summary>
/// Starts NevMeshInstan once the player attacks while not paused; it stays on.
/// </summary>
public class activation_nevInstan : MonoBehaviour {

	public NevMeshInstan nmesh;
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
