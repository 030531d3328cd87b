/*
 * Steers a passive creature's pathfinder between animal's transform and random waypoints, and
 * sends it to a random waypoint once its health drops.
 */
using UnityEngine;

public class PeacefulAbility : PassiveAbility {

	PathFindAbility pathFinder;
	Health health;
	bool scared;

	public float standPossibility = 0.5f;

	protected override void Start() {
		base.Start();
		pathFinder = GetAbility<PathFindAbility>();
		health = GetAbility<Health>();
	}

	public override void Act() {
		base.Act();
		// While scared, the current target is kept until it is reached.
		if (scared && !pathFinder.TargetReached) return;

		// With standPossibility 0.5 and full health, a roll above 0.5 targets animal; anything
		// else picks a waypoint.
		if (Random.value > standPossibility && health.Value == health.maxValue) {
			pathFinder.target = animal.transform;
		} else {
			pathFinder.target = BotManager.Instance.wayPoints.RandomItem();
		}
	}

	void Update() {
		if (scared && !pathFinder.TargetReached) return;

		// Checked every frame so damage redirects at once rather than waiting for Act.
		if (health.Value < health.maxValue) {
			scared = true;
			pathFinder.target = BotManager.Instance.wayPoints.RandomItem();
		}
	}
}
