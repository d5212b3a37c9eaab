using UnityEngine;

/// <summary>
/// The player's shooting input.
/// </summary>
public class FPSInputController : MonoBehaviour {
	/// <summary>
	/// True once the player attacks; the enemy switches wake their chasers on it.
	/// </summary>
	public static bool attack;
}
