/*
 * Moves along its local down axis at speed units per second and is destroyed after ten seconds.
 */
using UnityEngine;

namespace sniper
{
	public class bullet : MonoBehaviour
	{

		public float speed;

		void Start()
		{
			Destroy(this.gameObject, 10f);
		}

		void Update()
		{
			transform.Translate(Vector3.down * Time.deltaTime * speed);
		}

		void OnTriggerStay(Collider coll)
		{
		}
	}
}
