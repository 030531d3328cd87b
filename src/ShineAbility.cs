/*
 * ShineOn and ShineOff only set a flag; Act starts or stops the particles to match it, and
 * disabling stops them outright.
 */
using UnityEngine;

public class ShineAbility : PassiveAbility {

	public ParticleSystem shineParticles;
	private bool isShining;

	public override void Act() {
		base.Act();

		if(isShining) {
			if (!shineParticles.isPlaying)
				shineParticles.Play();
		} else {
			if (shineParticles.isPlaying)
				shineParticles.Stop();
		}
	}

	public void ShineOn() {
		isShining = true;
	}

	public void ShineOff() {
		isShining = false;
	}

	protected override void OnDisable() {
		base.OnDisable();
		shineParticles.Stop();
	}
}
