// Stand-in for the Unity engine (objects): Object, GameObject, Component, Transform, Behaviour, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		string ime;

		public virtual string name { get { return ime; } set { ime = value; } }

		/// <summary>
		/// The root object of a GameObject or Component is kept across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null && o is Component)
				go = ((Component)o).gameObject;
			if (go == null)
				return;
			Transform t = go.transform;
			while (t.parent != null)
				t = t.parent;
			t.gameObject.sacuvan = true;
		}

		/// <summary>
		/// Gives only the name, while Unity's Object.ToString adds the type in brackets, as in
		/// "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString()
		{
			return name;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> komponente = new List<Component>();
		internal bool sacuvan;
		internal bool unisten;
		bool aktivan = true;
		Transform t;

		/// <summary>
		/// A new active root in the loaded scene; its Transform is its first component.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			t.gameObject = this;
			komponente.Add(t);
			Pokretac.koreni.Add(this);
		}

		public Transform transform { get { return t; } }

		public bool activeSelf { get { return aktivan; } }

		public bool activeInHierarchy
		{
			get { return aktivan && !unisten && (t.parent == null || t.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (aktivan == value)
				return;
			aktivan = value;
			Pokretac.Uskladi(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			komponente.Add(c);
			Pokretac.Uskladi(this);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in komponente)
			{
				if (c is T)
					return (T)(object)c;
			}
			return default(T);
		}

		/// <summary>
		/// The first active object with exactly that name, pre-order over the roots.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Pokretac.SviObjekti())
			{
				if (go.name == name && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public void SendMessage(string methodName)
		{
			Posalji(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Posalji(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Posalji(methodName, null, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Posalji(methodName, value, options);
		}

		/// <summary>
		/// For the host: the method SendMessage would call first (its parameter type tells how to convert an argument),
		/// else a public method of that name with more parameters, which the host calls as another script would.
		/// </summary>
		public MethodInfo NadjiMetodu(string methodName)
		{
			foreach (Component c in komponente)
			{
				if (c is MonoBehaviour)
				{
					MethodInfo m = Pokretac.Metoda(c.GetType(), methodName);
					if (m != null)
						return m;
				}
			}
			foreach (Component c in komponente)
			{
				MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethods().FirstOrDefault(n => n.Name == methodName) : null;
				if (m != null)
					return m;
			}
			return null;
		}

		void Posalji(string methodName, object value, SendMessageOptions options)
		{
			bool primljena = false;
			foreach (Component c in komponente.ToArray())
			{
				if (!(c is MonoBehaviour))
					continue;
				MethodInfo m = Pokretac.Metoda(c.GetType(), methodName);
				if (m == null)
					continue;
				primljena = true;
				object[] argumenti = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
				try
				{
					m.Invoke(c, argumenti);
				}
				catch (Exception e)
				{
					Pokretac.Greska(e);
				}
			}
			if (!primljena && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Position and angles only: world = parent's world + local (no rotation or scale).
	/// </summary>
	public class Transform : Component
	{
		Transform roditelj;
		internal List<Transform> deca = new List<Transform>();

		internal Transform()
		{
		}

		public Vector3 localPosition { get; set; }

		public Vector3 localEulerAngles { get; set; }

		public Transform parent { get { return roditelj; } }

		public Vector3 position
		{
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}

		public Vector3 eulerAngles
		{
			// Angles are added axis by axis and never wrapped into 0 to 360, but Unity composes
			// rotations and reports angles in that range, so results agree only for turns about
			// one axis that stay within it.
			get { return roditelj == null ? localEulerAngles : roditelj.eulerAngles + localEulerAngles; }
			set { localEulerAngles = roditelj == null ? value : value - roditelj.eulerAngles; }
		}

		public int childCount { get { return deca.Count; } }

		public Transform GetChild(int index)
		{
			return deca[index];
		}

		public void SetParent(Transform p)
		{
			SetParent(p, true);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pozicija = position;
			Vector3 uglovi = eulerAngles;
			if (roditelj != null)
				roditelj.deca.Remove(this);
			else
				Pokretac.koreni.Remove(gameObject);
			roditelj = p;
			if (p != null)
				p.deca.Add(this);
			else if (!gameObject.unisten)
				Pokretac.koreni.Add(gameObject);
			if (worldPositionStays)
			{
				position = pozicija;
				eulerAngles = uglovi;
			}
			Pokretac.Uskladi(gameObject);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool probudjen;
		internal bool ukljucen;
		internal bool startovan;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Pokretac.PokreniKorutinu(this, routine, null);
		}

		/// <summary>
		/// Starts the IEnumerator method of that name (any visibility); StopCoroutine(name) stops it.
		/// </summary>
		public Coroutine StartCoroutine(string methodName)
		{
			if (!gameObject.activeInHierarchy)
				return Pokretac.PokreniKorutinu(this, null, methodName);
			MethodInfo m = Pokretac.Metoda(GetType(), methodName);
			IEnumerator rutina = null;
			if (m != null && m.GetParameters().Length == 0)
			{
				try
				{
					rutina = m.Invoke(this, null) as IEnumerator;
				}
				catch (Exception e)
				{
					Pokretac.Greska(e);
					return null;
				}
			}
			if (rutina == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Pokretac.PokreniKorutinu(this, rutina, methodName);
		}

		public void StopCoroutine(string methodName)
		{
			Pokretac.ZaustaviKorutine(this, methodName);
		}

		public void Invoke(string methodName, float time)
		{
			Pokretac.Zakazi(this, methodName, time);
		}

		public void CancelInvoke(string methodName)
		{
			Pokretac.OtkaziPozive(this, methodName);
		}
	}
}
