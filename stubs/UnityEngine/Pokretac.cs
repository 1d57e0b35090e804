// Stand-in for the Unity engine (player loop): frames, life cycle messages, coroutines, Invoke, scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal MonoBehaviour vlasnik;
		internal string ime;
		internal Stack<IEnumerator> stek = new Stack<IEnumerator>();
		internal double cekaDo = -1;
		internal int frejm;
		internal bool zaustavljena;

		internal Coroutine()
		{
		}
	}

	public class WaitForSeconds
	{
		internal float sekunde;

		public WaitForSeconds(float seconds)
		{
			sekunde = seconds;
		}
	}

	/// <summary>
	/// The engine's part, driven by the host and tests (never by game code).
	/// </summary>
	public static class Pokretac
	{
		class Poziv
		{
			public MonoBehaviour vlasnik;
			public string ime;
			public double rok;
			public long redni;
		}

		public const float Korak = 1f / 30f;

		public static Dictionary<int, Action> Scene = new Dictionary<int, Action>();

		public static List<Exception> Greske = new List<Exception>();

		internal static List<GameObject> koreni = new List<GameObject>();
		internal static bool gradi;
		internal static int? zakazanaScena;
		static int trenutna = -1;
		static List<Action> sledeci = new List<Action>();
		static List<Coroutine> korutine = new List<Coroutine>();
		static List<Poziv> pozivi = new List<Poziv>();
		static long brojPoziva;
		static Dictionary<Type, Dictionary<string, MethodInfo>> metode = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		public static int TrenutnaScena { get { return trenutna; } }

		/// <summary>
		/// Back to a fresh process (Application.persistentDataPath stays as set).
		/// </summary>
		public static void Resetuj()
		{
			koreni.Clear();
			gradi = false;
			zakazanaScena = null;
			trenutna = -1;
			sledeci.Clear();
			korutine.Clear();
			pozivi.Clear();
			Time.Resetuj();
			Input.Resetuj();
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			AudioListener.volume = 1;
			RenderSettings.ambientLight = RenderSettings.podrazumevano;
			PlayerPrefs.Zaboravi();
			AndroidJavaObject.ProdavnicaPlaca = false;
			Social.Obrisi();
			SceneManager.Obrisi();
			Random.Posej();
			Greske.Clear();
		}

		public static void UcitajScenu(int index)
		{
			zakazanaScena = null;
			foreach (GameObject koren in koreni.ToList())
			{
				if (!koren.sacuvan)
					Unisti(koren);
			}
			trenutna = index;
			HashSet<GameObject> stari = new HashSet<GameObject>(koreni);
			Action graditelj;
			if (Scene.TryGetValue(index, out graditelj))
			{
				gradi = true;
				try
				{
					graditelj();
				}
				finally
				{
					gradi = false;
				}
			}
			else
			{
				Debug.Log("Scena " + index + " nije deo ovog projekta (scene " + index + " is not part of this project)");
			}
			foreach (GameObject koren in koreni.ToList())
			{
				if (!stari.Contains(koren))
					Uskladi(koren);
			}
			SceneManager.Javi(new Scene { buildIndex = index });
		}

		public static void Frejm()
		{
			// Each Frejm advances game time by a fixed Korak of 1/30 s times timeScale, whatever
			// real time has passed. Unity instead measures deltaTime from the real length of the
			// frame.
			Time.deltaTime = Korak * Time.timeScale;
			Time.vreme += Time.deltaTime;
			Time.realno += Korak;
			Time.frameCount++;

			List<Action> akcije = sledeci;
			sledeci = new List<Action>();
			foreach (Action a in akcije)
				a();

			List<MonoBehaviour> ponasanja = new List<MonoBehaviour>();
			foreach (GameObject koren in koreni.ToList())
				Skupi(koren, ponasanja);
			foreach (MonoBehaviour b in ponasanja)
			{
				if (b.ukljucen && !b.startovan && b.gameObject.activeInHierarchy)
				{
					b.startovan = true;
					Pozovi(b, "Start");
				}
			}
			foreach (MonoBehaviour b in ponasanja)
			{
				if (b.startovan && b.ukljucen && b.gameObject.activeInHierarchy)
					Pozovi(b, "Update");
			}

			List<Poziv> dospeli = pozivi.Where(p => Time.vreme >= p.rok).OrderBy(p => p.rok).ThenBy(p => p.redni).ToList();
			foreach (Poziv p in dospeli)
			{
				if (!pozivi.Contains(p) || !p.vlasnik.gameObject.activeInHierarchy)
					continue;
				pozivi.Remove(p);
				MethodInfo m = Metoda(p.vlasnik.GetType(), p.ime);
				if (m == null || m.GetParameters().Length != 0)
				{
					Debug.LogError("Trying to Invoke method: " + p.vlasnik.GetType().Name + "." + p.ime + " couldn't be called.");
					continue;
				}
				Izvrsi(p.vlasnik, m, null);
			}

			foreach (Coroutine k in korutine.ToList())
			{
				if (k.zaustavljena)
					continue;
				bool spremna = k.cekaDo >= 0 ? Time.vreme >= k.cekaDo : Time.frameCount > k.frejm;
				if (spremna)
					Nastavi(k);
			}

			if (zakazanaScena.HasValue)
				UcitajScenu(zakazanaScena.Value);

			Input.ObrisiJednokratno();
		}

		/// <summary>
		/// Runs at step 2 of the next frame.
		/// </summary>
		public static void SledeciFrejm(Action a)
		{
			sledeci.Add(a);
		}

		public static void PosaljiPauzu(bool pauza)
		{
			List<MonoBehaviour> ponasanja = new List<MonoBehaviour>();
			foreach (GameObject koren in koreni.ToList())
				Skupi(koren, ponasanja);
			foreach (MonoBehaviour b in ponasanja)
			{
				if (b.ukljucen && b.gameObject.activeInHierarchy)
					Pozovi(b, "OnApplicationPause", pauza);
			}
		}

		/// <summary>
		/// The app in the background that long: real time goes on, game time and frames do not.
		/// </summary>
		public static void Pauza(float sekunde)
		{
			PosaljiPauzu(true);
			Time.realno += sekunde;
			PosaljiPauzu(false);
		}

		public static void Mis(Vector3 pozicija, bool dole, bool gore)
		{
			Input.mousePosition = pozicija;
			Input.dole |= dole;
			Input.gore |= gore;
		}

		public static void Taster(KeyCode k)
		{
			Input.pusteni.Add(k);
		}

		public static IEnumerable<GameObject> SviObjekti()
		{
			List<GameObject> lista = new List<GameObject>();
			foreach (GameObject koren in koreni.ToList())
				Dodaj(koren, lista);
			return lista;
		}

		public static IEnumerable<GameObject> Koreni()
		{
			return koreni.ToList();
		}

		// --- inside the engine ---

		static void Dodaj(GameObject go, List<GameObject> lista)
		{
			lista.Add(go);
			foreach (Transform dete in go.transform.deca.ToList())
				Dodaj(dete.gameObject, lista);
		}

		static void Skupi(GameObject koren, List<MonoBehaviour> lista)
		{
			List<GameObject> objekti = new List<GameObject>();
			Dodaj(koren, objekti);
			foreach (GameObject go in objekti)
			{
				foreach (Component c in go.komponente.ToList())
				{
					if (c is MonoBehaviour)
						lista.Add((MonoBehaviour)c);
				}
			}
		}

		/// <summary>
		/// Life cycle of a subtree after SetActive, AddComponent or SetParent (nothing while a scene is built).
		/// </summary>
		internal static void Uskladi(GameObject go)
		{
			if (gradi)
				return;
			List<MonoBehaviour> ponasanja = new List<MonoBehaviour>();
			Skupi(go, ponasanja);
			foreach (MonoBehaviour b in ponasanja)
			{
				bool treba = b.gameObject.activeInHierarchy;
				if (treba && !b.ukljucen)
				{
					if (!b.probudjen)
					{
						b.probudjen = true;
						Pozovi(b, "Awake");
						if (b.ukljucen || !b.gameObject.activeInHierarchy)
							continue;
					}
					b.ukljucen = true;
					Pozovi(b, "OnEnable");
				}
				else if (!treba && b.ukljucen)
				{
					b.ukljucen = false;
					ZaustaviKorutine(b, null);
					OtkaziPozive(b, null);
					Pozovi(b, "OnDisable");
				}
			}
		}

		/// <summary>
		/// Destroying a root here calls Uskladi and drops the root's coroutines and pending
		/// Invokes, but never sends OnDestroy. Unity, by contrast, calls OnDestroy on every
		/// behaviour of a destroyed object.
		/// </summary>
		static void Unisti(GameObject koren)
		{
			List<GameObject> objekti = new List<GameObject>();
			Dodaj(koren, objekti);
			foreach (GameObject go in objekti)
				go.unisten = true;
			Uskladi(koren);
			koreni.Remove(koren);
			korutine.RemoveAll(k => k.vlasnik.gameObject.unisten);
			pozivi.RemoveAll(p => p.vlasnik.gameObject.unisten);
		}

		/// <summary>
		/// The instance method of that name (any visibility, at most one parameter) on the type or its bases.
		/// </summary>
		internal static MethodInfo Metoda(Type tip, string ime)
		{
			Dictionary<string, MethodInfo> poImenu;
			if (!metode.TryGetValue(tip, out poImenu))
			{
				poImenu = new Dictionary<string, MethodInfo>();
				metode[tip] = poImenu;
			}
			MethodInfo nadjena;
			if (poImenu.TryGetValue(ime, out nadjena))
				return nadjena;
			BindingFlags zastavice = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = tip; t != null && t != typeof(MonoBehaviour) && nadjena == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(zastavice))
				{
					if (m.Name == ime && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
					{
						nadjena = m;
						break;
					}
				}
			}
			poImenu[ime] = nadjena;
			return nadjena;
		}

		static void Pozovi(MonoBehaviour b, string poruka, params object[] argumenti)
		{
			MethodInfo m = Metoda(b.GetType(), poruka);
			if (m != null && m.GetParameters().Length == argumenti.Length)
				Izvrsi(b, m, argumenti);
		}

		static void Izvrsi(MonoBehaviour b, MethodInfo m, object[] argumenti)
		{
			try
			{
				m.Invoke(b, argumenti);
			}
			catch (Exception e)
			{
				Greska(e);
			}
		}

		/// <summary>
		/// A game callback threw: logged as Unity would, kept in Greske, and the frame goes on.
		/// </summary>
		internal static void Greska(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			Greske.Add(e);
			string poruka = "Exception: " + e.GetType().Name + ": " + e.Message;
			if (e.StackTrace != null)
			{
				int n = 0;
				foreach (string linija in e.StackTrace.Split('\n'))
				{
					if (n < 2 && !linija.Contains("System.Reflection."))
					{
						poruka += "\n  " + linija.Trim();
						n++;
					}
				}
			}
			Debug.LogError(poruka);
		}

		internal static Coroutine PokreniKorutinu(MonoBehaviour b, IEnumerator rutina, string ime)
		{
			if (!b.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + b.name + "' is inactive!");
				return null;
			}
			Coroutine k = new Coroutine();
			k.vlasnik = b;
			k.ime = ime;
			k.stek.Push(rutina);
			korutine.Add(k);
			Nastavi(k);
			return k;
		}

		/// <summary>
		/// One step: up to the next yield. A nested IEnumerator runs first; a stopped coroutine ends after its step.
		/// </summary>
		static void Nastavi(Coroutine k)
		{
			while (true)
			{
				IEnumerator vrh = k.stek.Peek();
				bool dalje;
				try
				{
					dalje = vrh.MoveNext();
				}
				catch (Exception e)
				{
					Greska(e);
					dalje = false;
					k.zaustavljena = true;
				}
				if (k.zaustavljena)
					break;
				if (!dalje)
				{
					k.stek.Pop();
					if (k.stek.Count == 0)
						break;
					continue;
				}
				object vraceno = vrh.Current;
				if (vraceno is IEnumerator)
				{
					k.stek.Push((IEnumerator)vraceno);
					continue;
				}
				if (vraceno is WaitForSeconds)
				{
					k.cekaDo = Time.vreme + ((WaitForSeconds)vraceno).sekunde;
				}
				else
				{
					k.cekaDo = -1;
					k.frejm = Time.frameCount;
				}
				return;
			}
			k.zaustavljena = true;
			korutine.Remove(k);
		}

		internal static void ZaustaviKorutine(MonoBehaviour b, string ime)
		{
			foreach (Coroutine k in korutine.ToList())
			{
				if (k.vlasnik == b && (ime == null || k.ime == ime))
				{
					k.zaustavljena = true;
					korutine.Remove(k);
				}
			}
		}

		internal static void Zakazi(MonoBehaviour b, string ime, float vreme)
		{
			pozivi.Add(new Poziv { vlasnik = b, ime = ime, rok = Time.vreme + vreme, redni = brojPoziva++ });
		}

		internal static void OtkaziPozive(MonoBehaviour b, string ime)
		{
			pozivi.RemoveAll(p => p.vlasnik == b && (ime == null || p.ime == ime));
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		/// <summary>
		/// buildIndex can be set here, while Unity's Scene exposes it read-only. This stub carries
		/// no other scene data.
		/// </summary>
		public int buildIndex { get; set; }
	}

	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		/// <summary>
		/// Takes effect at the end of the frame (Pokretac.Frejm, step 7).
		/// </summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Pokretac.zakazanaScena = sceneBuildIndex;
		}

		internal static void Javi(Scene scena)
		{
			if (sceneLoaded == null)
				return;
			foreach (Action<Scene, LoadSceneMode> a in sceneLoaded.GetInvocationList())
			{
				try
				{
					a(scena, LoadSceneMode.Single);
				}
				catch (Exception e)
				{
					Pokretac.Greska(e);
				}
			}
		}

		internal static void Obrisi()
		{
			sceneLoaded = null;
		}
	}
}
