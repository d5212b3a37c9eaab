using UnityEngine;

/// <summary>
/// The player's coins and the pause state that the timers and enemy switches read.
/// </summary>
public class Score : MonoBehaviour {
	/// <summary>
	/// True while the game is paused: the countdowns stand still and enemies keep their behaviour.
	/// </summary>
	public static bool isPausee;

	/// <summary>
	/// Cleared by the timers when the time runs out.
	/// </summary>
	public static bool haha;

	/// <summary>
	/// The coin balance, kept in the "Sscore" key that the gun screen charges its prices from.
	/// </summary>
	public static int score
	{
		get { return PlayerPrefs.GetInt("Sscore"); }
	}
}
