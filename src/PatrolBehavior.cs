using UnityEngine;

/// <summary>
/// An enemy's patrol, which activation_nev runs until the player attacks.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
}
