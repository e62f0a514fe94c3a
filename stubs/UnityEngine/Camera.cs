// Stand-in for the Unity engine (which can't be had here): a camera's view; it renders nothing,
// but sends OnPreRender and OnPostRender each frame.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float fieldOfView = 60;
		public Color backgroundColor;
		Matrix4x4? projection;

		/// <summary>
		/// The first live, active camera tagged "MainCamera".
		/// </summary>
		public static Camera main
		{
			get { return Host.objects.Where(o => o.active && o.tag == "MainCamera").Select(o => o.camera).FirstOrDefault(c => c != null); }
		}

		/// <summary>
		/// Unity's perspective from the field of view (square view, clip planes 0.3 and 1000),
		/// until one is set.
		/// </summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				float focal = 1 / MathF.Tan(fieldOfView * MathF.PI / 360);
				return projection ?? new Matrix4x4 { m00 = focal, m11 = focal, m22 = -1000.3f / 999.7f, m23 = -600f / 999.7f, m32 = -1 };
			}
			set { projection = value; }
		}

		/// <summary>
		/// From the camera through that point of its view (0..1 each way); the centre is straight
		/// ahead.
		/// </summary>
		public Ray ViewportPointToRay(Vector3 position)
		{
			float spread = MathF.Tan(fieldOfView * MathF.PI / 360);
			Vector3 direction = new Vector3((2 * position.x - 1) * spread, (2 * position.y - 1) * spread, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}
}
