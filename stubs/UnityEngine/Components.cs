// Stand-in for the Unity engine's built-in components and assets: renderers, 2D colliders and
// bodies, cameras, lights, the Animator (parameters and a state name only, no clips), audio
// sources that play nothing, and blank Sprite, AudioClip and Material placeholders.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object
	{
		/// <summary>World size of the blank picture, for renderer bounds.</summary>
		public Vector2 size = new Vector2(1, 1);
	}
	public class AudioClip : Object { }
	public class Material : Object { }

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material { get; set; }
		public virtual Bounds bounds { get { return new Bounds(transform.position, new Vector3(1, 1, 0)); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
		public override Bounds bounds
		{
			get { return new Bounds(transform.position, sprite == null ? Vector3.zero : (Vector3)sprite.size); }
		}
	}

	public class Rigidbody2D : Component { }

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public virtual Bounds box { get { return new Bounds(transform.position, Vector3.zero); } }
		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					var rb = t.gameObject.GetComponent<Rigidbody2D>();
					if (rb != null) return rb;
				}
				return null;
			}
		}
		internal bool Overlaps(Collider2D other) { return box.Intersects(other.box); }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public override Bounds box { get { return new Bounds(transform.position + offset, size); } }
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5f;
		public float aspect = 16f / 9f;
		public Color backgroundColor { get; set; }

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, p.y + (v.y - 0.5f) * 2 * orthographicSize, p.z + v.z);
		}

		internal bool Sees(Bounds b)
		{
			return new Bounds(transform.position, new Vector3(2 * orthographicSize * aspect, 2 * orthographicSize, 0)).Intersects(b);
		}
	}

	public class Light : Behaviour
	{
		public float range { get; set; } = 10f;
		public float intensity { get; set; } = 1f;
		public Color color { get; set; } = Color.white;
	}

	/// <summary>Draws nothing.</summary>
	public class ParticleSystem : Component
	{
		public void Play() { }
	}

	public enum AnimatorCullingMode { AlwaysAnimate = 0, CullUpdateTransforms = 1 }

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return state == name; }
	}

	/// <summary>Keeps parameters for the host to read; the host sets the current state's name.</summary>
	public class Animator : Behaviour
	{
		/// <summary>The bool and int parameters by name, in the order first set; the host reads them.</summary>
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public string state = "";
		public float speed { get; set; } = 1f;
		public AnimatorCullingMode cullingMode { get; set; }
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetInteger(string name, int value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out var v) && v is bool b && b; }
		public int GetInteger(string name) { return parameters.TryGetValue(name, out var v) && v is int i ? i : 0; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
	}

	/// <summary>Keeps its clip, volume and playing state; plays nothing.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public readonly List<AudioClip> shots = new List<AudioClip>();
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { shots.Add(clip); }
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
	}

	public class CanvasGroup : Component
	{
		public float alpha { get; set; } = 1f;
	}
}
