/*
 * Builds a bear with an Animal, an audio source, an animator and a MoveAbility of speed 2, then
 * drives 0.1-second frames through MonoBehaviour.Step. The tests check walking, turning, sound,
 * shine, endurance recovery and fleeing to a way point.
 */
using UnityEngine;
using Xunit;

public class AnimalTests {

	GameObject bear = new GameObject();
	Animal animal;
	MoveAbility move;

	public AnimalTests() {
		animal = bear.AddComponent<Animal>();
		animal.audioSource = bear.AddComponent<AudioSource>();
		animal.animator = bear.AddComponent<Animator>();
		move = bear.AddComponent<MoveAbility>();
		move.moveSound = new AudioClip();
		move.moveSpeed = 2;
	}

	/// <summary>
	/// The direction is held for every frame, laid out as (turn, forward).
	/// </summary>
	void Step(int frames, float forward = 0, float turn = 0) {
		move.moveDirection = new Vector3(turn, forward);
		for (int i = 0; i < frames; i++)
			MonoBehaviour.Step(0.1f, bear);
	}

	[Fact]
	public void MoveWalksTurnsAndSounds() {
		Step(3, 1);
		// Three forward frames cover 3 × 0.1 s × speed 2 = 0.6.
		Assert.Equal(0.6f, bear.transform.position.z, 3);
		Assert.Equal(1, animal.animator.GetFloat("moveForward"));
		Assert.True(animal.audioSource.isPlaying);
		Step(2);
		Assert.False(animal.audioSource.isPlaying);
		Step(1, -1);
		// One backward frame is expected to cover only 0.06, against 0.2 for a forward frame.
		Assert.Equal(0.54f, bear.transform.position.z, 3);
		Step(1, 0, 1);
		// One frame of full turn is expected to rotate the bear 9 degrees.
		Assert.Equal(9, bear.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void ShineOnOffAndDisable() {
		var shine = bear.AddComponent<ShineAbility>();
		var particles = shine.shineParticles = bear.AddComponent<ParticleSystem>();
		shine.ShineOn();
		Step(1);
		Assert.True(particles.isPlaying);
		shine.enabled = false;
		// OnDisable runs synchronously in the enabled setter, so the particles stop without a
		// Step.
		Assert.False(particles.isPlaying);
		shine.enabled = true;
		shine.ShineOff();
		Step(1);
		Assert.False(particles.isPlaying);
	}

	[Fact]
	public void EnduranceRegainsAndSlows() {
		var endurance = bear.AddComponent<Endurance>();
		Step(1);
		endurance.Change(-95);
		Step(1);
		Step(1, 0.5f);
		Step(1, 1);
		Assert.Equal(6.5f, endurance.Value, 3);
		Step(14);
		Assert.Equal(1, move.speedMultiplyer);
	}

	[Fact]
	public void PeacefulStaysThenFlees() {
		var wayPoint = new Transform { position = new Vector3(2, 0, 2) };
		// AddComponent runs Awake at once, so BotManager.Instance is set before any Step.
		new GameObject().AddComponent<BotManager>().wayPoints = new[] { wayPoint };
		var pathFinder = bear.AddComponent<PathFindAbility>();
		var health = bear.AddComponent<Health>();
		bear.AddComponent<PeacefulAbility>().standPossibility = 0;
		Step(2);
		// While health is full the target is the bear's own transform, so TargetReached holds.
		Assert.Same(bear.transform, pathFinder.target);
		health.Value = 90;
		Step(1);
		health.Value = 100;
		Step(25);
		// Precision 0 rounds to whole units, so the bear only needs to end near the way point's z
		// of 2.
		Assert.Equal(2, bear.transform.position.z, 0);
	}
}
