using System;

/// <summary>
/// The start: builds the scenes as Unity would, runs frames, and turns typed lines into touches,
/// keys, app pauses and messages. The data folder is the first argument, else "podaci".
/// </summary>
static class Program
{
	static void Main(string[] args)
	{
		Domacin.Pokreni(args.Length > 0 ? args[0] : "podaci");
		string linija;
		while ((linija = Console.ReadLine()) != null && Domacin.Izvrsi(linija))
		{
		}
		Domacin.Zavrsi();
	}
}
