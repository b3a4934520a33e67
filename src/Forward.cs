/*
 * Spins a meteor at a random per-axis rate chosen in Start. While its z is between 15 and 20, it
 * also sets the Rigidbody velocity along its forward axis at Game_Controller's MeteorSpeed.
 */
using UnityEngine;

public class Forward : MonoBehaviour {

    float x, y, z;
    Vector3 eulerAngleVelocity;



	// Use this for initialization
	void Start ()
    {
        x = Random.Range(-75, -100);
        y = Random.Range(Random.Range(25, 75), Random.Range(-25, -50));
        z = Random.Range(Random.Range(25, 75), Random.Range(-25, -50));
        eulerAngleVelocity = new Vector3(x, y, z);
        transform.rotation = Quaternion.identity;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (transform.position.z >= 15f && transform.position.z <= 20f)
        {
            GetComponent<Rigidbody>().velocity = transform.forward * Game_Controller.instance.MeteorSpeed;
        }

        else
        {
            // The rate is in degrees per second, scaled by frame time.
            Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
            GetComponent<Rigidbody>().MoveRotation(GetComponent<Rigidbody>().rotation * deltaRotation);
        }
    }
}
