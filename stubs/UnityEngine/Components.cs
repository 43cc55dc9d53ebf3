// Stand-in for Unity 4's built-in components and their helpers (UnityEngine): bodies, colliders,
// the camera, GUI elements and immediate-mode GUI. Nothing is drawn; GUI calls are recorded for the
// host. Only the members the game's scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float drag;
		public float mass = 1f;
		public bool isKinematic;
		internal Vector3 force;

		public void AddForce(Vector3 f) { force += f; }
		/// <summary>
		/// The position argument is ignored here, so the force never turns the body, whereas Unity
		/// also applies torque from the force's offset to the centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 position) { force += f; }
	}

	public class Collider : Component
	{
		public bool isTrigger;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class WheelCollider : Collider
	{
		public float motorTorque, brakeTorque, steerAngle, rpm;
		public float radius = 0.5f;
	}

	public class ContactPoint
	{
		public Vector3 point;
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collider collider;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts;
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		// The nearest active box collider that the ray crosses within the distance.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (GameObject g in Engine.objects)
			{
				BoxCollider box = g.GetComponent<BoxCollider>();
				if (!box || !g.activeInHierarchy) continue;
				Transform t = g.transform;
				Quaternion inv = Quaternion.Inverse(t.rotation);
				Vector3 s = t.localScale;
				Vector3 o = inv * (ray.origin - t.position), d = inv * ray.direction;
				float near = 0, far = best;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z;
					float da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float ca = (axis == 0 ? box.center.x * s.x : axis == 1 ? box.center.y * s.y : box.center.z * s.z);
					float half = (axis == 0 ? box.size.x * s.x : axis == 1 ? box.size.y * s.y : box.size.z * s.z) / 2;
					float lo = ca - half, hi = ca + half;
					if (Mathf.Abs(da) < 1e-7f)
					{
						miss = oa < lo || oa > hi;
						continue;
					}
					float t1 = (lo - oa) / da, t2 = (hi - oa) / da;
					near = Mathf.Max(near, Mathf.Min(t1, t2));
					far = Mathf.Min(far, Mathf.Max(t1, t2));
					miss = near > far;
				}
				if (miss || near > best || (found && near == best)) continue;
				found = true;
				best = near;
				hit.transform = t;
				hit.collider = box;
				hit.distance = near;
				hit.point = ray.origin + ray.direction * near;
			}
			return found;
		}
	}

	// An orthographic view of size 5 along the camera's forward axis.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public float farClipPlane = 1000f;
		public float nearClipPlane = 0.3f;
		public float orthographicSize = 5f;

		/// <summary>
		/// A disabled Camera component still counts here, whereas Unity's Camera.main only returns
		/// an enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject g in Engine.objects)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.camera) return g.camera;
				return null;
			}
		}

		float unitsPerPixel { get { return orthographicSize / (Screen.height / 2f); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float k = unitsPerPixel;
			Vector3 origin = transform.position + transform.right * ((p.x - Screen.width / 2f) * k) + transform.up * ((p.y - Screen.height / 2f) * k);
			return new Ray(origin, transform.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 d = w - transform.position;
			float k = unitsPerPixel;
			return new Vector3(Vector3.Dot(d, transform.right) / k + Screen.width / 2f, Vector3.Dot(d, transform.up) / k + Screen.height / 2f, Vector3.Dot(d, transform.forward));
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(string name) { this.name = name; }
	}

	public class Font : Object
	{
		public Font(string name) { this.name = name; }
	}

	public class Material
	{
		public Vector2 mainTextureOffset;
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	// Placed by its position in screen fractions plus its pixel inset.
	public class GUITexture : Behaviour
	{
		public Rect pixelInset = new Rect(0, 0, 100, 100);
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition)
		{
			return gameObject.activeInHierarchy && GetScreenRect().Contains(screenPosition);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public RectOffset padding = new RectOffset();
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	// Rects have y from the top of the screen. Buttons are true when the mouse goes down inside
	// them; repeat buttons while it is held there.
	public static class GUI
	{
		// What the last OnGUI drew, for the host.
		public static readonly List<string> drawn = new List<string>();

		static bool under(Rect r)
		{
			return r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		static string label(object content) { return content == null ? "(none)" : content.ToString(); }

		public static bool Button(Rect r, Texture image, GUIStyle style) { return Button(r, label(image)); }
		/// <summary>
		/// This stub is true on the frame of the press, whereas Unity's GUI.Button reports a click
		/// only when the mouse is released over it.
		/// </summary>
		public static bool Button(Rect r, string text)
		{
			drawn.Add("button " + text + " " + r);
			return Input.GetMouseButtonDown(0) && under(r);
		}

		public static bool RepeatButton(Rect r, Texture image, GUIStyle style)
		{
			drawn.Add("repeatbutton " + label(image) + " " + r);
			return Input.GetMouseButton(0) && under(r);
		}

		public static void Label(Rect r, string text, GUIStyle style) { drawn.Add("label " + text + " " + r); }
	}
}
