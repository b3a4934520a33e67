/*
 * Enemy weapon that is armed by entering a WayGiris trigger. While armed, Update fires a pooled
 * shot every fireRate seconds. The shot is aimed at the player if any ray from the child FOV2DEyes
 * hit a Player-tagged object, and otherwise flies along the weapon's own facing. At WayCikis,
 * weapons tagged Robot5SOL or Robot5SAG lower their Game_Controller counter and despawn; weapons
 * with any other tag stay armed.
 */
using UnityEngine;

public class WeaponFieldOfView : MonoBehaviour {

	private FOV2DEyes eyes;
	private FOV2DVisionCone visionCone;
	public Transform target;
	public float fireRate;
	private float nextFire;
	public Transform shotTers;
	public Transform shotNormal;
	public Transform ShotSpawn;
	private bool fireReady;

	private void Start () {

		// Stays false until a WayGiris trigger is entered, so the weapon does not fire before
		// reaching it.
		fireReady = false;
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		target = player.transform;
		eyes = GetComponentInChildren<FOV2DEyes> ();
		visionCone = GetComponentInChildren<FOV2DVisionCone> ();
	}

	private void Update () {

		bool playerSeen = false;
		foreach (RaycastHit hit in eyes.hits) {
			if (hit.transform && hit.transform.tag == "Player") {
				playerSeen = true;
			}
		}

		// Both branches share nextFire, so the rate holds whether or not the player is seen. A seen
		// player gets the aimed shotTers, else shotNormal flies the weapon's own way.
		if (playerSeen && Time.time > nextFire && fireReady) {
			// Example: with fireRate 0.5, a shot at time 3.2 blocks both branches until after 3.7.
			nextFire = Time.time + fireRate;
			Vector3 direction = target.position - ShotSpawn.transform.position;
			Quaternion lookRotation = Quaternion.LookRotation (direction);
			// The rotation of ShotSpawn persists after this shot. The unseen branch uses
			// transform.rotation rather than ShotSpawn's, so this aiming does not carry over to
			// it.
			ShotSpawn.transform.rotation = lookRotation;
			Pool.instance.Spawn (shotTers, ShotSpawn.position, ShotSpawn.transform.rotation, null);
		} else if (Time.time > nextFire && fireReady) {
			nextFire = Time.time + fireRate;
			Pool.instance.Spawn (shotNormal, ShotSpawn.position, transform.rotation, null);
		}
	}

	private void OnTriggerEnter (Collider otherObject) {

		if (otherObject.tag == "WayGiris") {
			fireReady = true;
		} else if (otherObject.tag == "WayCikis") {
			if (gameObject.tag == "Robot5SOL") {
				Game_Controller.instance.Robot5SolMev--;
				fireReady = false;
				Pool.instance.Despawn (transform);
			} else if (gameObject.tag == "Robot5SAG") {
				Game_Controller.instance.Robot5SagMev--;
				fireReady = false;
				Pool.instance.Despawn (transform);
			}
		}
	}
}
