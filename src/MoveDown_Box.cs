/*
 * Moves a pooled object toward negative z at a fixed 2 units per second and returns it to the pool
 * once z reaches -15.
 */
using UnityEngine;

public class MoveDown_Box : MonoBehaviour {
 
	public float Speed;
	void Start () {
        transform.rotation = Quaternion.identity;
		Speed = -2f;
        
	}
	
	
	void Update () {
	transform.Translate(0,0, Time.deltaTime * Speed);
	
	if(transform.position.z<=-15)
	Pool.instance.Despawn(transform);
    

	}
}
