/*
 * Holds the audio source and animator that setup code wires in; abilities reach it through
 * GetComponent<Animal>.
 */
using UnityEngine;

public class Animal : MonoBehaviour {

	public AudioSource audioSource;
	public Animator animator;
}
