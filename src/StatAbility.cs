/*
 * Clamps a stat to 0..maxValue and fires OnLowValue or OnNormalValue only when it crosses
 * lowThreshold.
 */
using UnityEngine;

public class StatAbility : PassiveAbility {

	public float maxValue = 100;
	public float lowThreshold = 20;
	float current;
	bool low;

	public float Value {
		get { return current; }
		set {
			current = Mathf.Clamp(value, 0, maxValue);
			// From 70 down to 15, low flips to true and OnLowValue runs; from 15 down to 0 it
			// stays low and nothing fires again.
			if (low != current < lowThreshold) {
				low = !low;
				if (low)
					OnLowValue();
				else
					OnNormalValue();
			}
		}
	}

	protected override void Start() {
		Value = maxValue;
		base.Start();
	}

	protected virtual void OnLowValue() {
	}

	protected virtual void OnNormalValue() {
	}
}
