/*
 * Base for abilities that act on a timer: Start finds the object's Animal and schedules Act every
 * refreshTime seconds, first after one interval.
 */
using UnityEngine;

public class PassiveAbility : MonoBehaviour {

	public float refreshTime = 0.1f;
	protected Animal animal;

	protected virtual void Start() {
		animal = GetComponent<Animal>();
		// refreshTime must be set before Start runs; changes made later have no effect on the
		// schedule.
		InvokeRepeating("Act", refreshTime, refreshTime);
	}

	public virtual void Act() {
	}

	protected virtual void OnDisable() {
	}

	protected T GetAbility<T>() {
		return GetComponent<T>();
	}
}
