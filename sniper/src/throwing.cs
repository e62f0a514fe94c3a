/*
 * Flies a projectile in an arc and explodes it when it falls below y = 0 or touches an object
 * tagged Player, with a 10-second lifetime as a limit.
 */
using UnityEngine;

namespace sniper {
public class throwing : MonoBehaviour {
	float speed;     //초기 투사체 속력
	float updown; 
	public GameObject explosion;
	// Use this for initialization
	void Start () {
        speed = 350;
        updown = 400;
		Destroy (gameObject, 10);
		}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.forward * Time.deltaTime * speed / 50);
        transform.Translate(Vector3.up * Time.deltaTime * updown / 150);
        speed += Time.deltaTime * 40;
        // The upward rate starts at 400/150, about 2.7 units per second, and drops by 400/150 each
        // second, so the climb peaks after one second while forward speed keeps growing.
        updown -= Time.deltaTime * 20 * 20;
        transform.Rotate(1, 0, 0);

        //지면에 닿으면 폭발
        if (gameObject.transform.position.y < 0.0f)
        {
            Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }

    }
    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject.tag == "Player") {
            Instantiate(explosion, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }

    }
}
}
