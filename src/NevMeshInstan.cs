using UnityEngine;

/// <summary>
/// The chase of an enemy made at run time, switched on by activation_nevInstan once the player
/// attacks.
/// </summary>
public class NevMeshInstan : MonoBehaviour {
}
