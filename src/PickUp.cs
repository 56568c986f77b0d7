/*
 * Carries an object at the "Hand" transform and drops it with a small push along the hand's
 * forward direction. While held, the collider is a trigger, and trigger events count overlaps with
 * anything not tagged "Player". An unforced Drop is refused while such an overlap exists. Each
 * drop starts a short timer that blocks picking the object up again.
 */
using UnityEngine;

public class PickUp : MonoBehaviour {
	private Player player;
	private bool isPickedUp = false;
	private Transform hand;
	private float throwForce = 3f;
	private bool isColliding = false;
	private int collisionCount = 0;

	private float dropTimer;
	private float dropRate = .1f;

	public bool IsPickedUp {
		get { return isPickedUp; }
	}

	void Start () {
		audio.volume = 0;
		player = GameObject.FindWithTag("Player").GetComponent<Player>();
		hand = GameObject.FindWithTag("Head").transform.FindChild("Hand");
		// Volume stays at 0 for the first second, so collision sounds at scene start play
		// silently.
		Invoke("EnableSounds", 1);
	}
	
	void Update () {
		if (isPickedUp) {
			transform.position = hand.position;
		} else {
			// An unheld object that falls below y -100 is moved to the world origin with zero
			// velocity.
			if (transform.position.y < -100) {
				transform.position = Vector3.zero;
				rigidbody.velocity = Vector3.zero;
			}
		}
	}

	public void Use () {
		// For example, a drop at Time.time 5.0 sets dropTimer to 5.1, so a Use at 5.05 does
		// nothing.
		if (Time.time > dropTimer) {
			if (transform.name == "Book" && transform.GetComponent<Book>().IsShelfed) {
				transform.GetComponent<Book>().Unshelf();
			}
			collisionCount = 0;
			audio.Play();
			isPickedUp = true;
			rigidbody.freezeRotation = true;
			collider.isTrigger = true;
			player.IsHoldingSomething = true;
			transform.parent = hand;
		}
	}

	public void Drop (bool forced = false) {
		if (!isColliding || forced) {
			dropTimer = Time.time + dropRate;
			hand.audio.Play();
			collisionCount = 0;
			isPickedUp = false;
			rigidbody.freezeRotation = false;
			collider.isTrigger = false;
			player.IsHoldingSomething = false;
			transform.parent = null;
			rigidbody.velocity = Vector3.zero;
			rigidbody.AddForce(hand.forward * throwForce);
		}
	}

	void OnCollisionEnter (Collision other) {
			audio.Play();
	}

	void OnTriggerEnter (Collider other) {
		if (other.tag != "Player") {
			collisionCount++;
			isColliding = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.tag != "Player") {
			collisionCount--;
		}
		// Counts below zero are clamped back to 0, and isColliding clears only when no non-player
		// overlap remains.
		if (collisionCount <= 0) {
			collisionCount = 0;
			isColliding = false;
		}
	}

	void EnableSounds () {
		audio.volume = 1f;
	}
}
