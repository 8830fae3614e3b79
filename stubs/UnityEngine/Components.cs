// Stand-in for the Unity engine's built-in components and assets (camera, physics, colliders,
// renderers, text, audio, particles), written for this project from the calls the game makes.
// Nothing is drawn or sounds: the components keep what the game sets.
using System;

namespace UnityEngine
{
	// Screen and world map one to one, the screen's (0, 0) at its bottom-left corner as in Unity: world = screen - half
	// the screen + the camera's (x, y); rays go straight along +z.
	public class Camera : Behaviour
	{
		static Camera cached;

		// The enabled camera of the first object tagged MainCamera.
		public static Camera main
		{
			get
			{
				if (cached != null && cached.enabled && cached.tag == "MainCamera") return cached;
				foreach (GameObject g in EngineHost.objects)
					if (g.tag == "MainCamera")
						foreach (Component c in g.components) if (c is Camera && ((Camera)c).enabled) return cached = (Camera)c;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Ray(new Vector3(position.x - Screen.width / 2 + c.x, position.y - Screen.height / 2 + c.y, c.z), Vector3.forward);
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		// The nearest enabled collider that the ray enters within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject g in EngineHost.objects)
				foreach (Component c in g.components)
				{
					Collider col = c as Collider;
					if (col is null || !col.enabled) continue;
					float t = col.Hit(ray);
					if (t < 0f || t > maxDistance || (hitInfo.collider is not null && t >= hitInfo.distance)) continue;
					hitInfo.collider = col;
					hitInfo.distance = t;
					hitInfo.point = ray.origin + ray.direction * t;
				}
			return hitInfo.collider is not null;
		}
	}

	public abstract class Collider : Component
	{
		public bool enabled = true;

		// Distance along the ray to where it enters the collider; -1 when it misses or starts inside.
		internal abstract float Hit(Ray ray);
	}

	// A box of size 1 scaled by the transform (rotation not counted).
	public class BoxCollider : Collider
	{
		internal override float Hit(Ray ray)
		{
			Vector3 c = transform.position, s = transform.lossyScale;
			float[] o = { ray.origin.x - c.x, ray.origin.y - c.y, ray.origin.z - c.z };
			float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] e = { Math.Abs(s.x) / 2f, Math.Abs(s.y) / 2f, Math.Abs(s.z) / 2f };
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0f) { if (Math.Abs(o[i]) > e[i]) return -1f; continue; }
				float t1 = (-e[i] - o[i]) / d[i], t2 = (e[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : -1f;
		}
	}

	// A sphere of radius 0.5 scaled by the transform's largest scale.
	public class SphereCollider : Collider
	{
		internal override float Hit(Ray ray)
		{
			Vector3 s = transform.lossyScale, oc = ray.origin - transform.position;
			float r = 0.5f * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			float b = Vector3.Dot(oc, ray.direction), cc = Vector3.Dot(oc, oc) - r * r, disc = b * b - cc;
			if (cc <= 0f || disc < 0f) return -1f;
			float t = -b - (float)Math.Sqrt(disc);
			return t >= 0f ? t : -1f;
		}
	}

	// Nothing moves: the forces added are only summed up; a torque turns the body at once by as many degrees, so a
	// thrown die comes to rest where it was, on another face.
	public class Rigidbody : Component
	{
		public Vector3 addedForce, addedTorque;

		public void AddForce(Vector3 force) { addedForce = addedForce + force; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddTorque(float x, float y, float z) { addedTorque = addedTorque + new Vector3(x, y, z); transform.Rotate(x, y, z); }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class MeshRenderer : Renderer { }

	public class ParticleSystemRenderer : Renderer
	{
		public float maxParticleSize = 0.5f;
	}

	public class Sprite : Object { }

	public class Material : Object { }

	public class AudioClip : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;

		public void Emit(int count) { }
	}
}
