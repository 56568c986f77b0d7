/*
 * Lets a carried object be placed on a collider tagged "Shelf" when the player presses Interact,
 * and taken off again with Unshelf. Shelving needs the PickUp on the same object to report
 * IsPickedUp, and it forces that PickUp to drop. The slot is claimed by renaming it "Reserved",
 * and its old name is kept so Unshelf can restore it. IsInRightPlace is true when that old name
 * equals id.
 */
using UnityEngine;

public class Book : MonoBehaviour {
	private bool isShelfed = false;
	private PickUp pickUp;
	/// <summary>
	/// Read by Unshelf to restore the slot's name, and compared with id when shelving.
	/// </summary>
	private string originalShelfId = string.Empty;
	private Transform shelf;
	private bool isInRightPlace = false;

	public string id = "0";

	public bool IsShelfed {
		get { return isShelfed; }
	}

	public bool IsInRightPlace {
		get { return isInRightPlace; }
	}

	void Start () {
		pickUp = GetComponent<PickUp>();
	}

	public void Unshelf() {
		audio.volume = 1f;
		isShelfed = false;

		// Depends on shelf having been set by an earlier shelving; the slot's parent collider is
		// re-enabled so the slot can take a book again.
		shelf.parent.collider.enabled = true;
		rigidbody.useGravity = true;
		rigidbody.constraints = RigidbodyConstraints.None;
		shelf.parent.name = originalShelfId;

		if (isInRightPlace) {
			isInRightPlace = false;
		}
	}
	
	void Update () {
		if (isShelfed) {

		}
	}

	void OnTriggerStay(Collider other) {
		if (Input.GetButtonDown("Interact") && !isShelfed && pickUp.IsPickedUp) {
			Debug.Log("Shelfing...");
			// Skipping "Reserved" slots keeps a second book out of an occupied one.
			if (other.tag == "Shelf" && other.name != "Reserved") {
				originalShelfId = other.name;
				other.name = "Reserved";

				if (originalShelfId == id) {
					isInRightPlace = true;
				} else {
					isInRightPlace = false;
				}

				audio.volume = 0f;

				shelf = other.transform.FindChild("Pos");
				shelf.parent.collider.enabled = false;
				isShelfed = true;
				// Drop is forced because an ordinary Drop is refused while the held object
				// overlaps a collider, such as this shelf trigger.
				pickUp.Drop(true);
				rigidbody.velocity = Vector3.zero;
				rigidbody.useGravity = false;
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;
				transform.position = shelf.position;
				transform.rotation = shelf.rotation;
				transform.parent = other.transform;
			}
		}
	}
}
