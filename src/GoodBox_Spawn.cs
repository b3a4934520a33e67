/*
 * When a bullet enters the box, spawns a destroy effect and one randomly chosen item at the
 * bullet's position. It then records the pickup, plays a sound and returns both the bullet and the
 * box to Pool. Players and enemies are ignored.
 */
using UnityEngine;

public class GoodBox_Spawn : MonoBehaviour {

	public static GoodBox_Spawn instance;

	int random;

	public Transform[] GoodFeatures;

	public Transform BoxDestroyEffect;

	Quaternion rot = Quaternion.Euler (45f, 0, 0);

	void Start()
	{
		instance = this;
	}
	
	void OnTriggerEnter(Collider otherObject)
	{
		if(otherObject.tag=="Bullet")
		{
			Pool.instance.Spawn (BoxDestroyEffect, otherObject.transform.position, otherObject.transform.rotation, null);


			// The int range 1 to Length maps onto index i − 1 in the loop, so exactly one item
			// spawns. If GoodFeatures is empty, none spawns.
			random = Random.Range (1, GoodFeatures.Length + 1);

			for (int i = 1; i <= GoodFeatures.Length; i++) 
			{
				if (random==i)
				{
					Pool.instance.Spawn (GoodFeatures [i - 1], otherObject.transform.position,rot, null);
				}
			}

			TriflesAchievements.instance.GoodBoxTake ();
			Sesler.instance.Box_Demolish ();
			Pool.instance.Despawn(otherObject.transform);
			Pool.instance.Despawn(this.transform);

		}
		else if (otherObject.tag=="Player") 
		{
			return;
		}
		else if (otherObject.tag=="Enemy") 
		{
			return;
		}
	}
}
