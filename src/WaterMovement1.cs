/*
 * Each frame scrolls the object's material texture diagonally, sets its alpha and applies its
 * tiling scale.
 */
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
		// PingPong keeps time times speed between 0 and 100, so the offset runs 0 to 15 and back;
		// at speed 0.7 it turns after about 143 seconds.
		float offset = Mathf.PingPong(Time.time * this.speed, 100f) * 0.15f;
		base.gameObject.renderer.material.mainTextureOffset = new Vector2(offset, offset);
		
		// Color is a struct copy, so alpha only takes effect once it is written back.
		Color color = base.gameObject.renderer.material.color;
		color.a = alpha;

		base.gameObject.renderer.material.color = color;
		base.gameObject.renderer.material.mainTextureScale = new Vector2(this.waveScale, this.waveScale);
	}
}
