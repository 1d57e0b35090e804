// Stand-in for the app's Android side (ads, store, notifications, share, analytics) behind AndroidJavaClass/AndroidJavaObject.
using System;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Each Call is printed as "Android: Method(args)"; the activity answers a frame later by SendMessage on Komunikacija.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		enum Vrsta { Klasa, Aktivnost, PaketMenadzer }

		/// <summary>
		/// Only tests set it: then the store reports a purchase as paid (KupioInApp).
		/// </summary>
		public static bool ProdavnicaPlaca;

		Vrsta vrsta;
		string imeKlase;

		AndroidJavaObject(Vrsta vrsta)
		{
			this.vrsta = vrsta;
		}

		internal AndroidJavaObject(string imeKlase)
		{
			vrsta = Vrsta.Klasa;
			this.imeKlase = imeKlase;
		}

		public T GetStatic<T>(string fieldName)
		{
			if (vrsta == Vrsta.Klasa && imeKlase == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject(Vrsta.Aktivnost);
			return default(T);
		}

		public void Call(string methodName, params object[] args)
		{
			Ispisi(methodName, args);
			if (vrsta == Vrsta.Aktivnost)
				Odgovori(methodName, args);
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Ispisi(methodName, args);
			if (vrsta == Vrsta.Aktivnost && methodName == "getPackageManager")
				return (T)(object)new AndroidJavaObject(Vrsta.PaketMenadzer);
			// getLaunchIntentForPackage: no other app is installed here.
			return default(T);
		}

		public void Dispose()
		{
		}

		static void Ispisi(string methodName, object[] args)
		{
			string argumenti = args == null ? "null" : string.Join(", ", args.Select(a => a == null ? "null" : a.ToString()));
			Debug.Log("Android: " + methodName + "(" + argumenti + ")");
		}

		static void Odgovori(string methodName, object[] args)
		{
			string arg = args != null && args.Length > 0 && args[0] != null ? args[0].ToString() : null;
			if (methodName == "ProveraVideoReklama")
			{
				Pokretac.SledeciFrejm(() => Posalji("ProverioVideoReklame", "ima"));
			}
			else if (methodName == "PustiVideoReklame")
			{
				Pokretac.SledeciFrejm(() => Posalji("OdgledaoVideoReklame", arg));
			}
			else if (methodName == "KupiConsumableInApp")
			{
				bool placeno = ProdavnicaPlaca;
				Pokretac.SledeciFrejm(() =>
				{
					if (placeno)
						Posalji("KupioInApp", arg);
					else
						Debug.Log("Android: prodavnica: kupovina nije placena");
				});
			}
		}

		static void Posalji(string poruka, string arg)
		{
			GameObject komunikacija = GameObject.Find("Komunikacija");
			if (komunikacija != null)
				komunikacija.SendMessage(poruka, arg);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
