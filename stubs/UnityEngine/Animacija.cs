// Stand-in for the Unity engine (animation): Animator parameters and the states a scene gives it, StateMachineBehaviour hooks.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		public AnimatorStateInfo(float length)
		{
			this.length = length;
		}

		public float length { get; }
	}

	public class ScriptableObject : Object
	{
	}

	public class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
		{
		}
	}

	/// <summary>
	/// Keeps parameters; Play enters a state given by DodajStanje and calls its behaviours' OnStateEnter.
	/// </summary>
	public class Animator : Component
	{
		class Stanje
		{
			public float duzina;
			public StateMachineBehaviour[] ponasanja;
		}

		const string okidac = "trigger";
		SortedDictionary<string, object> parametri = new SortedDictionary<string, object>(StringComparer.Ordinal);
		Dictionary<string, Stanje> stanja = new Dictionary<string, Stanje>();

		public string trenutnoStanje { get; private set; }

		/// <summary>
		/// Name and value of each parameter; a set trigger shows as "trigger".
		/// </summary>
		public IEnumerable<KeyValuePair<string, object>> Parametri { get { return parametri; } }

		public void DodajStanje(string ime, float duzina, params StateMachineBehaviour[] ponasanja)
		{
			stanja[ime] = new Stanje { duzina = duzina, ponasanja = ponasanja };
		}

		/// <summary>
		/// Play enters the state and calls each behaviour's OnStateEnter before it returns; Unity
		/// applies Play at the animator's next update.
		/// </summary>
		public void Play(string stateName)
		{
			Stanje s;
			if (!stanja.TryGetValue(stateName, out s))
			{
				Debug.Log("Animator.Play: stanje '" + stateName + "' ne postoji");
				return;
			}
			trenutnoStanje = stateName;
			foreach (StateMachineBehaviour b in s.ponasanja)
			{
				try
				{
					b.OnStateEnter(this, new AnimatorStateInfo(s.duzina), 0);
				}
				catch (Exception e)
				{
					Pokretac.Greska(e);
				}
			}
		}

		/// <summary>
		/// Any name becomes a parameter when it is set here, while Unity only has the parameters
		/// declared in the controller and warns on others.
		/// </summary>
		public void SetBool(string name, bool value) { parametri[name] = value; }
		public void SetInteger(string name, int value) { parametri[name] = value; }
		public void SetFloat(string name, float value) { parametri[name] = value; }
		public void SetTrigger(string name) { parametri[name] = okidac; }

		public bool GetBool(string name) { return Vrednost(name) is bool ? (bool)parametri[name] : false; }
		public int GetInteger(string name) { return Vrednost(name) is int ? (int)parametri[name] : 0; }
		public float GetFloat(string name) { return Vrednost(name) is float ? (float)parametri[name] : 0f; }

		object Vrednost(string name)
		{
			object v;
			parametri.TryGetValue(name, out v);
			return v;
		}
	}
}
