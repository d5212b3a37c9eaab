using UnityEngine;

/// <summary>
/// The player's deaths in the level; each timer skips its game-over screen at its own count.
/// </summary>
public class Status5 : MonoBehaviour {
	public static int died;
}
