// Stand-in for the Unity engine (which can't be had here): position and rotation. There are no
// parents, so local is world.
namespace UnityEngine
{
	public class Transform : Component
	{
		Quaternion turn = Quaternion.identity;

		public Vector3 position { get; set; }

		/// <summary>
		/// Normalized when set; a zero quaternion is taken as identity.
		/// </summary>
		public Quaternion rotation
		{
			get { return turn; }
			set { turn = value.Normalized(); }
		}

		public Vector3 localEulerAngles
		{
			get { return turn.EulerAngles(); }
			set { rotation = Quaternion.Euler(value); }
		}

		/// <summary>
		/// A zero direction leaves the rotation as it is.
		/// </summary>
		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - position;
			if (direction.magnitude > 0)
			{
				rotation = Quaternion.LookRotation(direction);
			}
		}

		public void LookAt(Transform target)
		{
			LookAt(target.position);
		}

		/// <summary>
		/// Turns in the object's own frame.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
			rotation = turn * Quaternion.Euler(eulerAngles);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		/// <summary>
		/// Moves in the object's own frame.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position += turn * translation;
		}
	}
}
