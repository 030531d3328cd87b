/*
 * Publishes way points through a static Instance; because Awake sets it, the latest-awoken manager
 * wins.
 */
using UnityEngine;

public class BotManager : MonoBehaviour {

	public static BotManager Instance;
	public Transform[] wayPoints;

	void Awake() {
		Instance = this;
	}
}
