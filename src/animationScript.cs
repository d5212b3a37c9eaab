using UnityEngine;

/// <summary>
/// Scripted flight in phases kept in counter: 1 moves to target, 2 moves to target2, 3 idles, 4
/// plays deathAnim again.
/// </summary>
public class animationScript : MonoBehaviour {

	public Transform target, target2;
	Transform _me;
	public float speed;
	public float localSpeed = 4f;
	public Transform model;
	public AnimationClip deathAnim, fly, idle;
	private int counter = 1;

	void Start () {
		PlayerPrefs.SetInt("Load",1);   
		if (!_me) _me = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(counter == 1)
		{
			animation.Play(deathAnim.name, PlayMode.StopAll);
			float step = speed * Time.deltaTime;

			transform.position = Vector3.MoveTowards(transform.position, target.position, step);
		}
		// Runs every frame, not only in phase 1, so once the bird leaves target this stops firing;
		// it relies on MoveTowards landing exactly on the target position.
		if (transform.position == target.transform.position)
		{
			animation.Stop(deathAnim.name);
			animation.Play(fly.name, PlayMode.StopAll);
			counter = 2;
		}

		if(counter == 2)
		{
			animation.Play(fly.name, PlayMode.StopAll);
			float step = speed * Time.deltaTime;
			
			transform.position = Vector3.MoveTowards(transform.position, target2.position, step);
		}
		// While sitting on target2 this runs every frame until delay sets counter to 4, so Invoke
		// is queued again each frame until delay cancels the pending calls.
		if (counter != 4 && transform.position == target2.transform.position)
		{
			animation.Stop(fly.name);
			counter = 3;
			if(counter == 3)
			{
				animation.Play(idle.name, PlayMode.StopAll);
				Invoke("delay" , 1);
				}
		}
	}
	/// <summary>
	/// CancelInvoke drops the extra delay calls queued while the bird sat on target2.
	/// </summary>
	void delay()
	{
		counter = 4;
		CancelInvoke("delay");
		if(counter == 4)
		{
			animation.Stop(fly.name);
			animation.Play(deathAnim.name, PlayMode.StopAll);
			}
		}
	}
