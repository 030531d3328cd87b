/*
 * Regenerates the stat each Act tick at a rate reduced by forward or backward movement, and uses
 * the low-value and normal-value hooks to halve and then double the move ability's speed
 * multiplier.
 */
using UnityEngine;

public class Endurance : StatAbility 
{
	private MoveAbility moveAbility;
	private AttackAbility attackAbility;

	public float regenRate = 10;
	
	protected override void Start()
	{
		moveAbility = GetAbility<MoveAbility>();
		attackAbility = GetAbility<AttackAbility>();
		base.Start();
	}
	
	public override void Act()
	{
		base.Act();
		float rateToUse = regenRate;
		float absMoveDir = Mathf.Abs(moveAbility.moveDirection.y);
		if (absMoveDir > 0)
		{
			// With regenRate 10, a y of 0.3 gives 5 per second and a y of 0.8 gives 0.
			if (absMoveDir > 0.5f)
			{
				rateToUse = 0;
			}
			else
			{
				rateToUse /= 2;
			}
		}

		Value += rateToUse * refreshTime;
	}
	
	public void Change(float change)
	{
		Value += change;
	}
	
	protected override void OnLowValue() 
	{
		base.OnLowValue ();
		moveAbility.speedMultiplyer *= 0.5f;
	}
	
	protected override void OnNormalValue () 
	{
		base.OnNormalValue ();
	
		if (moveAbility != null)
		{
			moveAbility.speedMultiplyer *= 2f;
		}
	}
}
