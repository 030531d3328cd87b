/*
 * Steers toward a target on each tick: Act turns the target into the animal's local frame and
 * gives MoveAbility a direction, which is zero once within stopDistance.
 */
using UnityEngine;

public class PathFindAbility : PassiveAbility {

	public Transform target;
	public float stopDistance = 0.5f;
	MoveAbility moveAbility;

	public bool TargetReached {
		// A null target counts as reached, so Act then sends a zero direction.
		get { return target == null || (target.position - animal.transform.position).magnitude < stopDistance; }
	}

	protected override void Start() {
		base.Start();
		moveAbility = GetAbility<MoveAbility>();
	}

	public override void Act() {
		base.Act();
		Vector3 local = TargetReached ? new Vector3(0, 0) : animal.transform.InverseTransformPoint(target.position);
		// Local x becomes the direction's x (turn) and local z its y (forward); a target at
		// (4,0,4) seen from the unrotated origin gives (4,4), which is not normalized.
		moveAbility.moveDirection = new Vector3(local.x, local.z);
	}
}
