using UnityEngine;

/// <summary>
/// Full-screen texture that fades from opaque to clear, drawn in front of other GUI.
/// </summary>
public class fadescript : MonoBehaviour {
 
	public Texture2D myGUITexture;
	private float alpha = 1.0f;
	private float fadeDir = -1.0f; /* Fade direction: Fade in = -1 or Fade out = 1 */
	private float fadeSpeed = 0.1f;
	private int drawDepth = -1000;
	
	void OnGUI ()
	{
		// OnGUI runs for every GUI event of a frame; stepping on the repaint alone, once a frame,
		// makes the fade take ten seconds at fadeSpeed 0.1. Clamp01 keeps alpha within 0 to 1.
		if (Event.current.type == EventType.Repaint)
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	
		alpha = Mathf.Clamp01(alpha);
		
		GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), myGUITexture);
		GUI.depth = drawDepth;
	}
	
	
}
