using UnityEngine;

/// <summary>
/// An enemy's chase, switched on by activation_nev and activation_nevIdle once the player attacks.
/// </summary>
public class NevMesh : MonoBehaviour {
}
