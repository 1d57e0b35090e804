// Stand-in for the Unity engine (cameras and raycasts): orthographic Camera, Ray, RaycastHit, BoxCollider, Physics.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Orthographic, looking along +z: it sees 2*orthographicSize world units of height, centred on its x,y.
	/// </summary>
	public class Camera : Component
	{
		public float orthographicSize { get; set; } = 5f;

		float Razmera()
		{
			return 2f * orthographicSize / Screen.height;
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			float k = Razmera();
			return new Vector3(c.x + (p.x - Screen.width / 2f) * k, c.y + (p.y - Screen.height / 2f) * k, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 c = transform.position;
			float k = Razmera();
			return new Vector3((w.x - c.x) / k + Screen.width / 2f, (w.y - c.y) / k + Screen.height / 2f, w.z - c.z);
		}

		/// <summary>
		/// From the screen point on the camera's plane (p.z is ignored), forward.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 p)
		{
			return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward);
		}
	}

	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; set; }
		public Vector3 point { get; set; }
		public float distance { get; set; }
	}

	public class BoxCollider : Component
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest box of an active object that the ray (along +z) crosses within maxDistance.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool pogodak = false;
			Vector3 o = ray.origin;
			foreach (GameObject go in Pokretac.SviObjekti())
			{
				if (!go.activeInHierarchy)
					continue;
				BoxCollider kutija = go.GetComponent<BoxCollider>();
				if (kutija == null)
					continue;
				Vector3 c = go.transform.position + kutija.center;
				float px = Math.Abs(kutija.size.x) / 2, py = Math.Abs(kutija.size.y) / 2, pz = Math.Abs(kutija.size.z) / 2;
				if (o.x < c.x - px || o.x > c.x + px || o.y < c.y - py || o.y > c.y + py || o.z > c.z + pz)
					continue;
				float razdaljina = Math.Max(0f, c.z - pz - o.z);
				if (razdaljina > maxDistance || (pogodak && razdaljina >= hitInfo.distance))
					continue;
				pogodak = true;
				hitInfo.transform = go.transform;
				hitInfo.distance = razdaljina;
				hitInfo.point = new Vector3(o.x, o.y, o.z + razdaljina);
			}
			return pogodak;
		}
	}
}
