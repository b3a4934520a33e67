/*
 * Fires pooled shots at the player on a fixed schedule. Start caches the Player transform, and
 * InvokeRepeating calls Fire after delay seconds and then every fireRate seconds. Fire turns
 * shotSpawn toward the player before spawning.
 */
using UnityEngine;

public class Weapon_Controller : MonoBehaviour {

	public static Weapon_Controller instance;
	public Transform shot;
	public Transform shotSpawn;
	public float delay;
	public float fireRate;
	public Transform target;

	private void Start () {

		instance = this;
		GameObject player = GameObject.FindGameObjectWithTag ("Player");
		target = player.transform;
		InvokeRepeating ("Fire", delay, fireRate);
	}

	private void Fire () {

		Vector3 direction = target.position - shotSpawn.transform.position;
		Quaternion lookRotation = Quaternion.LookRotation (direction);
		shotSpawn.transform.rotation = lookRotation;
		Pool.instance.Spawn (shot, shotSpawn.position, shotSpawn.rotation, null);
	}
}
