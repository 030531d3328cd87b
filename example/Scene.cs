/*
 * Plays a 20-second scene: a manager with two way points and a bear with several abilities advance
 * together through 200 frames of 0.1 s. Health drops at frame 60, endurance at 80, and shine turns
 * on at 120. Every tenth frame prints the bear's state.
 */
using UnityEngine;

// The engine's part: a scene played for 20 seconds.
var manager = new GameObject();
manager.AddComponent<BotManager>().wayPoints = new[] { new Transform { position = new Vector3(4, 0, 4) }, new Transform() };
var bear = new GameObject();
T Add<T>() where T : Component, new() => bear.AddComponent<T>();
var animal = Add<Animal>();
animal.audioSource = Add<AudioSource>();
animal.animator = Add<Animator>();
var move = Add<MoveAbility>();
move.moveSound = new AudioClip();
move.moveSpeed = 3;
Add<PathFindAbility>();
var health = Add<Health>();
var endurance = Add<Endurance>();
Add<PeacefulAbility>().refreshTime = 2;
var shine = Add<ShineAbility>();
shine.shineParticles = Add<ParticleSystem>();
for (int frame = 1; frame <= 200; frame++) {
	MonoBehaviour.Step(0.1f, manager, bear);
	// Health has been full at 100 since its Start, so it falls to 70, still above the low
	// threshold of 20, and no low-value hook fires.
	if (frame == 60) health.Value -= 30;
	if (frame == 80) endurance.Change(-85);
	if (frame == 120) shine.ShineOn();
	var at = bear.transform.position;
	if (frame % 10 == 0)
		System.Console.WriteLine($"({at.x:F1}, {at.z:F1}) health {health.Value} endurance {endurance.Value:F0} x{move.speedMultiplyer} sound {animal.audioSource.isPlaying} shine {shine.shineParticles.isPlaying}");
}
