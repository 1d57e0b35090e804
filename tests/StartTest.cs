using System.IO;
using UnityEngine;
using Xunit;

public class StartTest
{
	[Fact]
	public void PrviStartUcitavaGlavnuScenuIDnevnuSobu()
	{
		Igra.GlavnaScena();

		Assert.True(Igra.Aktivan("0.Dnevna Soba"));
		Assert.True(Igra.Aktivan("0.Dnevna Soba 3D"));
		Assert.Contains("Android: UcitanaGlavnaScena(ssss)", Igra.Izlaz.ToString());
		Assert.True(File.Exists(Path.Combine(Igra.Folder, "NativeAdImageLista", "logo.png")));
		string prefs = Igra.Sacuvano();
		foreach (string red in new[] { "brojKoina=3000", "brojDijamanata=150", "TrenutniLevel=1", "Sesija=1" })
		{
			Assert.Contains(red, prefs);
		}
		Assert.Empty(Pokretac.Greske);
	}
}
