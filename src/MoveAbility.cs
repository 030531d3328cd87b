/*
 * Each Act tick clamps the input direction, moves and turns the owner's transform, and sets
 * animator parameters. Update separately measures the change in position between frames to start
 * and stop the move sound.
 */
using UnityEngine;

public class MoveAbility : PassiveAbility 
{
	public float moveSpeed = 1.0f;
	public float speedMultiplyer = 1.0f;
	public float rotateSpeed = 90;
	public float maxMoveBackSpeed = 0.3f;
	
	public Vector3 moveDirection;

	public bool acceptVelocity;

	public AudioClip moveSound;
	private bool moveSoundPlaying;
	private Vector3 lastPosition;
	
	private float velocity;

	protected override void Start()
	{
		base.Start();
	}
	
	public override void Act()
	{
		base.Act();
		CheckMoveDirection();
		Move();
		UpdateAnimation();
	}
	
	protected virtual void Update()
	{
		if (moveSound != null)
		{
			// This is the squared distance moved since the last frame, divided by refreshTime. The
			// 0.3 start and 0.2 stop thresholds leave a gap.
			velocity = (lastPosition - animal.transform.position).sqrMagnitude / refreshTime;
			if (velocity > 0.3f)
			{
				if (!moveSoundPlaying)
				{
					animal.audioSource.PlayOneShot(moveSound, 10);
					moveSoundPlaying = true;
				}
			}
			else if (velocity < 0.2f && animal.audioSource.isPlaying && moveSoundPlaying)
			{
				moveSoundPlaying = false;
				animal.audioSource.Stop();
			}
		}
		lastPosition = animal.transform.position;
	}
	
	protected virtual void Move()
	{
		animal.transform.Translate(Vector3.forward * moveDirection.y * moveSpeed * speedMultiplyer * refreshTime);
		animal.transform.Rotate(Vector3.up * moveDirection.x * rotateSpeed * refreshTime);
	}
	
	protected virtual void CheckMoveDirection()
	{
		if (moveDirection.y < 0)
		{
			// With maxMoveBackSpeed 0.3, a y of -1 becomes -0.3. Normalizing then caps diagonal
			// input at length 1.
			moveDirection.y *= maxMoveBackSpeed;
		}
		
		if (moveDirection.magnitude > 1)
		{
			moveDirection.Normalize();
		}
	}

	protected void UpdateAnimation()
	{
		// The target is zero when measured velocity is 0.1 or less, unless acceptVelocity is set.
		// moveForward is eased toward that target each frame.
		float forwardValue = Mathf.Lerp(animal.animator.GetFloat("moveForward"), moveDirection.y * speedMultiplyer * (velocity > 0.1f || acceptVelocity ? 1 : 0), Time.deltaTime * 12);
		animal.animator.SetFloat("moveForward", forwardValue);
		animal.animator.SetFloat("rotate", moveDirection.x);
	}
}
