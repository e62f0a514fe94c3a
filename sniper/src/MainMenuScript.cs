/*
 * Has an empty Start and Update, so attaching it adds no behaviour.
 */
using UnityEngine;

namespace sniper
{
	public class MainMenuScript : MonoBehaviour
	{
		void Start ()
		{
		}
		
		void Update ()
		{
		}
	}
}
