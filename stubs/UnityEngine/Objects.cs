// Stand-in for the Unity engine: the objects and components that the scripts use, written from
// their callers. Engine.cs runs them frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// True for an object that exists: not null and not destroyed with its scene.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.destroyed;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public AudioSource audio { get { return gameObject.audio; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		// Calls a method of this component by name, of any access, as the engine calls its
		// messages; false when it has none.
		internal bool Call(string methodName)
		{
			MethodInfo method = Method(methodName);
			if (method != null)
				Engine.Guard(() => method.Invoke(this, null));
			return method != null;
		}

		internal MethodInfo Method(string methodName)
		{
			for (Type type = GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
					return method;
			}
			return null;
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				// Only switching off is handled: setting this to true calls no OnEnable, unlike
				// Unity, which calls OnEnable when an enabled behaviour on an active object comes
				// on.
				if (on && !value && gameObject.activeInHierarchy)
					Call("OnDisable");
				on = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(string methodName)
		{
			Engine.Step((IEnumerator)Method(methodName).Invoke(this, null));
		}

		public void Invoke(string methodName, float time)
		{
			Engine.Step(Later(methodName, time));
		}

		IEnumerator Later(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Call(methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component>();
		bool self = true;

		// Every GameObject made joins the scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)Add(new Transform());
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public bool active { get { return self; } set { SetActive(value); } }
		public bool activeInHierarchy { get { return self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			// Switching off calls OnDisable only on this object's own behaviours, and switching on
			// calls no OnEnable; Unity also disables the children's behaviours and calls OnEnable
			// when the object comes back.
			if (!value && activeInHierarchy)
				Disable();
			self = value;
		}

		internal void Disable()
		{
			foreach (Behaviour behaviour in components.OfType<Behaviour>())
				if (behaviour.enabled)
					behaviour.Call("OnDisable");
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		// Adds first what the class's [RequireComponent] names; Awake and Start wait for the next frame.
		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			// Unity runs Awake inside AddComponent when the object is active.
			return Add((Component)Activator.CreateInstance(type));
		}

		Component Add(Component component)
		{
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public void SendMessage(string methodName)
		{
			bool heard = false;
			if (activeInHierarchy)
				foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
					heard |= behaviour.Call(methodName);
			if (!heard)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// Finds an active object by name, or by a path of names from parent to child.
		public static GameObject Find(string name)
		{
			GameObject found = null;
			foreach (string part in name.Split('/'))
			{
				Transform parent = found == null ? null : found.transform;
				found = Engine.objects.Find(o => o.activeInHierarchy && o.name == part && (parent == null || o.transform.parent == parent));
				if (found == null)
					return null;
			}
			return found;
		}

		public static GameObject FindWithTag(string tag)
		{
			return Engine.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// A plain field, so moving a parent leaves its children where they are; in Unity, children
		/// follow their parent.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
		// Kept as a quaternion, as Unity keeps it, so that Rotate runs on continuously.
		public Quaternion localRotation = Quaternion.identity;
		public Quaternion rotation { get { return parent == null ? localRotation : parent.rotation * localRotation; } }
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public void Translate(float x, float y, float z)
		{
			// Adds the offsets along the world axes, whereas Unity's three-float Translate moves
			// along the object's own rotated axes.
			position = new Vector3(position.x + x, position.y + y, position.z + z);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		// The viewport position times the screen size plus the pixel inset, widened by the scale.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position, s = transform.localScale;
			float w = s.x * Screen.width, h = s.y * Screen.height;
			return new Rect(p.x * Screen.width + pixelInset.x - w / 2, p.y * Screen.height + pixelInset.y - h / 2, pixelInset.width + w, pixelInset.height + h);
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
		public int fontSize;
	}

	public class Texture : Object { }

	public class AudioSource : Behaviour { }

	public class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
