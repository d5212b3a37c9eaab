/*
 * Plays single scripts, alone or paired in a scene, and checks an enemy's switch from patrol to
 * chase, the intro's timed and skipped loads, and the timing of the animation, fade and water
 * effects. The pause and the player's attack are static flags on Score and FPSInputController,
 * which each test sets directly between frames.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The enemy switches, the intro and the effects.
/// </summary>
public class SceneTests : Game
{
	[Fact]
	public void ActivationNevPatrolsUntilTheAttackThenChasesForGood()
	{
		Play("3=TimerClass4+activation_nev");
		NevMesh chase = Script<NevMesh>();
		PatrolBehavior patrol = Script<PatrolBehavior>();
		Assert.True(!chase.enabled && patrol.enabled);
		// An attack while the game is paused leaves the patrol running.
		Score.isPausee = true;
		FPSInputController.attack = true;
		Engine.Frame();
		Assert.True(!chase.enabled && patrol.enabled);
		Score.isPausee = false;
		Engine.Frame();
		Assert.True(chase.enabled && !patrol.enabled);
		// Once it is chasing, the enemy keeps chasing after the attack ends.
		FPSInputController.attack = false;
		Engine.Wait(1);
		Assert.True(chase.enabled && !patrol.enabled);
	}

	[Theory]
	[InlineData("activation_nevIdle", "NevMesh")]
	[InlineData("activation_nevInstan", "NevMeshInstan")]
	public void AnIdleEnemyWakesItsChaseWhenThePlayerAttacksUnpaused(string script, string chaseName)
	{
		Play("3=" + script);
		var chase = (Behaviour)Engine.Objects[0].GetComponent(SceneBuilder.ScriptType(chaseName));
		Assert.False(chase.enabled);
		Score.isPausee = true;
		FPSInputController.attack = true;
		Engine.Frame();
		Assert.False(chase.enabled);
		Score.isPausee = false;
		Engine.Frame();
		Assert.True(chase.enabled);
	}

	/// <summary>
	/// Scene 1's intro lasts 13 seconds and leads to scene 2, and scene 8's intro lasts 21.5
	/// seconds and leads to scene 9.
	/// </summary>
	[Theory]
	[InlineData(1, 13, 2)]
	[InlineData(8, 21.5, 9)]
	public void TheIntroLoadsItsLevelOnTime(int scene, double seconds, int next)
	{
		Play(scene + "=animm");
		Engine.Wait(seconds - 0.1);
		Assert.Equal(scene, Application.loadedLevel);
		Engine.Wait(0.2);
		Assert.Equal(next, Application.loadedLevel);
		Assert.True(Logged("StartActivityIndicator"));
	}

	/// <summary>
	/// In scene 3 the skip button leaves the level where it is and starts no spinner.
	/// </summary>
	[Theory]
	[InlineData(1, 2)]
	[InlineData(8, 9)]
	[InlineData(3, 3)]
	public void TheIntroSkipButtonLoadsItsLevelAtOnce(int scene, int next)
	{
		Play(scene + "=animm");
		Tap("45");
		Assert.Equal(next, Application.loadedLevel);
		Assert.Equal(scene != next, Logged("StartActivityIndicator"));
	}

	[Fact]
	public void AnimationScriptFliesToItsTargetsThenIdlesAndPlaysDeathAnimASecondLater()
	{
		// The bird is built directly, without a scene loaded through Play.
		GameObject bird = SceneBuilder.Build(new[] { "animationScript" });
		var script = bird.GetComponent<animationScript>();
		script.speed = 5;
		script.target.position = new Vector3(0, 0, 1);
		script.target2.position = new Vector3(0, 1, 1);
		var clips = new List<string>();
		for (int frame = 0; frame < 200; frame++)
		{
			Engine.Frame();
			clips.Add(bird.animation.playing);
			// On the fifth frame the bird is halfway to its first target at z = 1.
			if (frame == 4)
			{
				Assert.Equal(0.5f, bird.transform.position.z, 3);
			}
		}
		Assert.Equal(1, PlayerPrefs.GetInt("Load"));
		Assert.All(clips.Take(9), clip => Assert.Equal("deathAnim", clip));
		Assert.All(clips.Skip(10).Take(7), clip => Assert.Equal("fly", clip));
		Assert.Equal("idle", clips[25]);
		Assert.True(bird.transform.position == script.target2.position);
		// The search starts at frame 20, after the idle has begun, and finds the first return to
		// deathAnim about 70 frames in.
		int death = Enumerable.Range(20, 180).First(frame => clips[frame] == "deathAnim");
		Assert.InRange(death, 68, 72);
		Assert.All(clips.Skip(death), clip => Assert.Equal("deathAnim", clip));
	}

	[Fact]
	public void FadeScriptClearsTheScreenInTenSeconds()
	{
		Play("1=fadescript");
		Drawn fade = Engine.Drawn.Single();
		// The fade covers the 1280 by 720 screen and starts opaque; about half its alpha remains
		// at five seconds and none at ten.
		Assert.True(fade.Name == "myGUITexture" && fade.Rect.width == 1280 && fade.Rect.height == 720 && fade.Alpha > 0.99f);
		Engine.Wait(5);
		Assert.InRange(Engine.Drawn.Single().Alpha, 0.48f, 0.52f);
		Engine.Wait(5);
		Assert.Equal(0, Engine.Drawn.Single().Alpha);
	}

	[Fact]
	public void WaterPingPongsItsTextureOffsetWithItsAlphaAndScale()
	{
		Play("1=WaterMovement1");
		var water = Script<WaterMovement1>();
		water.speed = 10;
		water.alpha = 0.3f;
		water.waveScale = 2;
		Material material = Engine.Objects[0].renderer.material;
		// Offset x is read at ten seconds and offset y at fifteen, while the alpha and scale come
		// straight from the fields set above.
		Engine.Wait(10);
		Assert.Equal(14.97f, material.mainTextureOffset.x, 2);
		Engine.Wait(5);
		Assert.Equal(7.47f, material.mainTextureOffset.y, 2);
		Assert.Equal(0.3f, material.color.a);
		Assert.Equal(2f, material.mainTextureScale.x);
	}
}
