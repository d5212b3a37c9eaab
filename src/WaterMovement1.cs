using System;
using UnityEngine;

[Serializable]
public class WaterMovement1 : MonoBehaviour
{
	public float speed = 0.7f;
	public float alpha = 0.5f;
	public float waveScale = 3f;
	
	public void Update()
	{
		float num = Time.time * this.speed;
		// Offset sweeps 0 to 15 and back; at speed 0.7 each sweep takes about 143 seconds.
		float num2 = Mathf.PingPong(num, 100f) * 0.15f;
		base.gameObject.renderer.material.mainTextureOffset = new Vector2(num2, num2);
		
		float b = alpha;
		Color color = base.gameObject.renderer.material.color;
		float a;
		color.a = a = b;

		Color color2;
		// Color is a copy, so alpha applies only once assigned back.
		base.gameObject.renderer.material.color = color2 = color;
		base.gameObject.renderer.material.mainTextureScale = new Vector2(this.waveScale, this.waveScale);
	}
}
