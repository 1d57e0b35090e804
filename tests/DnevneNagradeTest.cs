/*
 * Xunit tests of the daily reward dialog that build saved preferences with helpers. Prefs marks
 * the first-time setup as done and dates the last save a given number of hours back, and
 * Pokupljeni marks days as collected. Polje, Natpis and Vrednost read what a day field shows. The
 * tests cover the branches taken at start for gaps under 24, 25 and 50 hours, collecting a day,
 * and the end-of-round payout, which alternates between coins and diamonds. They also check the
 * day labels per language and font.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DnevneNagradeTest
{
	static string Vreme(double sati)
	{
		// Stores the local time sati hours ago as DateTime.ToBinary; for example, 25 gives a save
		// made 25 hours earlier. SatiOdCuvanja reads the value back the same way.
		return "StaroVremeDnevniZadatak=" + DateTime.Now.AddHours(-sati).ToBinary();
	}

	// ne prvo pokretanje: dani i vreme su vec sacuvani
	static string[] Prefs(double sati, params string[] ostalo)
	{
		return new[] { "PrviPutSetujVreme=sss", "PrvuiPutPodesiVreme=sss", Vreme(sati) }.Concat(ostalo).ToArray();
	}

	static string[] Pokupljeni(params int[] dani)
	{
		// Pokupljeni(0, 1) gives PokupioDnevnuNagradu0=sss, PokupioDnevnuNagradu1=sss and
		// dnevneNagradetut=sss, so the tutorial key always comes with the collected days.
		return dani.Select(d => "PokupioDnevnuNagradu" + d + "=sss").Concat(new[] { "dnevneNagradetut=sss" }).ToArray();
	}

	/// <summary>
	/// Vidljivo stanje polja dana (1-6): aktivna varijanta stanja i kvacice, npr. "CIspunjeno+Kvacica+Kvacica2".
	/// </summary>
	static string Polje(int dan)
	{
		// Field n shows day n-1 of the round. Only activeSelf is read, so a child counts even
		// under an inactive parent. Active names under a Stanja child are joined directly, and
		// each active Kvacica child adds "+" and its name, in child order.
		Transform polje = GameObject.Find("Dan" + dan).transform;
		string opis = "";
		for (int i = 0; i < polje.childCount; i++)
		{
			Transform dete = polje.GetChild(i);
			if (dete.name.StartsWith("Stanja"))
			{
				for (int j = 0; j < dete.childCount; j++)
				{
					opis += dete.GetChild(j).gameObject.activeSelf ? dete.GetChild(j).name : "";
				}
			}
			else if (dete.name.StartsWith("Kvacica") && dete.gameObject.activeSelf)
			{
				opis += "+" + dete.name;
			}
		}
		return opis;
	}

	static Text Natpis(int dan)
	{
		// The label and the value are found at child indexes 2 and 3, so both depend on the child
		// order inside each Dan object.
		return GameObject.Find("Dan" + dan).transform.GetChild(2).GetComponent<Text>();
	}

	static string Vrednost(int dan)
	{
		return GameObject.Find("Dan" + dan).transform.GetChild(3).GetComponent<Text>().text;
	}

	static string Ukupno()
	{
		return Igra.Nadji<Text>("Ukupno").text;
	}

	static double SatiOdCuvanja(string prefs)
	{
		// First throws if the key was never saved. The result is the number of hours between now
		// and the saved moment.
		string red = prefs.Split('\n').First(r => r.StartsWith("StaroVremeDnevniZadatak="));
		return (DateTime.Now - DateTime.FromBinary(long.Parse(red.Substring(red.IndexOf('=') + 1)))).TotalHours;
	}

	[Fact]
	public void PosleDvadesetPetSatiOtvaraDijalogNaDanasnjemDanu()
	{
		// 25 hours after the last save, with day 0 collected, day 1 skipped and kojiDanUsao=2:
		// field 1 (day 0) is filled with both checkmarks, field 2 is skipped, field 3 is active
		// and the rest are waiting. States starting with C belong to the coin round, and Ukupno
		// shows the 25 coins gathered so far.
		Igra.GlavnaScena(Prefs(25, "PokupioDnevnuNagradu0=sss", "dnevneNagradetut=sss", "PreskocioDan1=sss", "kojiDanUsao=2", "trenutniBrojOsvojenihNovcica=25"));

		Assert.True(Igra.Aktivan("15.DnevneNagrade"));
		Assert.Equal("CIspunjeno+Kvacica+Kvacica2", Polje(1));
		Assert.Equal("CPreskoceno", Polje(2));
		Assert.Equal("CAktivno", Polje(3));
		Assert.Equal("COstalo", Polje(4));
		Assert.Equal("COstalo", Polje(6));
		Assert.Equal("75", Vrednost(3));
		Assert.Equal("200", Vrednost(6));
		Assert.Equal("25", Ukupno());
		Assert.Equal("Novcic", Igra.Nadji<Image>("IkonicaUkupno").sprite.name);
		Assert.True(Igra.Aktivan("PokupiNagraduDugme"));
		Assert.False(Igra.Aktivan("PokupiSveDugme"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void GraneDnevneProvere()
	{
		// prvo pokretanje: dan 0 i vreme se cuvaju, nista se ne otvara
		Igra.GlavnaScena();
		Assert.False(Igra.Aktivan("15.DnevneNagrade"));
		string prefs = Igra.Sacuvano();
		Assert.Contains("kojiDanUsao=0", prefs);
		// Under 0.1 hours (6 minutes) means the time was written during this start.
		Assert.True(SatiOdCuvanja(prefs) < 0.1);

		// posle 48 sati usred kruga: dan preskocen, tajmer ponovo, dijalog se ne otvara
		Igra.GlavnaScena(Prefs(50, Pokupljeni(0, 1).Concat(new[] { "kojiDanUsao=2" }).ToArray()));
		Assert.False(Igra.Aktivan("15.DnevneNagrade"));
		prefs = Igra.Sacuvano();
		Assert.Contains("PreskocioDan2=sss", prefs);
		Assert.Contains("kojiDanUsao=3", prefs);
		Assert.True(SatiOdCuvanja(prefs) < 0.1);

		// tutorijal: prvi dan nikad pokupljen, izlazi i posle 48 sati, bez preskakanja
		Igra.GlavnaScena(Prefs(50, "kojiDanUsao=0"));
		Assert.True(Igra.Aktivan("15.DnevneNagrade"));
		Assert.Equal("CAktivno", Polje(1));
		Assert.DoesNotContain("PreskocioDan", Igra.Sacuvano());

		// posle poslednjeg dana i posle 48 sati: samo ukupna nagrada
		Igra.GlavnaScena(Prefs(50, Pokupljeni(0, 1, 2, 3, 4, 5).Concat(new[] { "kojiDanUsao=6" }).ToArray()));
		Assert.True(Igra.Aktivan("PokupiSveDugme"));
		Assert.False(Igra.Aktivan("PokupiNagraduDugme"));

		// manje od 24 sata posle sakupljanja: nista se ne otvara
		Igra.GlavnaScena(Prefs(3, Pokupljeni(0).Concat(new[] { "kojiDanUsao=1" }).ToArray()));
		Assert.False(Igra.Aktivan("15.DnevneNagrade"));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void TestRezimBrojiMinuteINastavakOtvaraDijalog()
	{
		// Half an hour is under the 24-hour limit, so nothing opens at start. After the
		// dnevniBonus test flag, a 1 s pause and a 0.5 s wait open the dialog on day 0 with the
		// same saved time.
		Igra.GlavnaScena(Prefs(0.5, "kojiDanUsao=0"));
		Assert.False(Igra.Aktivan("15.DnevneNagrade"));

		Igra.Do("send Komunikacija PodesiZaTestiranje dnevniBonus", "pause 1", "wait 0.5");

		Assert.True(Igra.Aktivan("15.DnevneNagrade"));
		Assert.Equal("CAktivno", Polje(1));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void SakupljanjeDanaBrojiTacnoDoUkupnogIPomeraDan()
	{
		// dan 4 ima dve karte (100 + 12): 150 -> 262, sto nije korak od 5
		Igra.GlavnaScena(Prefs(25, Pokupljeni(0, 1, 2).Concat(new[] { "kojiDanUsao=3", "trenutniBrojOsvojenihNovcica=150" }).ToArray()));
		KontrolaDnevnihNagrada nagrade = Igra.Nadji<KontrolaDnevnihNagrada>("KontrolaDnevnihNagrada");

		// Right after the message the total is still counting and the dialog cannot be left. One
		// second later it has reached exactly 262, the Flurry event appears twice, field 4 is
		// filled and kojiDanUsao is 4.
		Igra.Do("send KontrolaDnevnihNagrada PokupiNagradu");
		Assert.NotEqual("262", Ukupno());
		Assert.False(nagrade.DaLiMozeDaIzadjeIzDijaloga());

		Igra.Do("wait 1");
		Assert.Equal("262", Ukupno());
		Assert.True(nagrade.DaLiMozeDaIzadjeIzDijaloga());
		Assert.Equal(2, Igra.Izlaz.ToString().Split('\n').Count(r => r.Contains("Android: LogujFlurryDogadjaj(daily_bonus_3_collected_coins)")));
		Assert.Equal("CIspunjeno+Kvacica+Kvacica2", Polje(4));
		Assert.Equal("COstalo", Polje(5));
		string prefs = Igra.Sacuvano();
		Assert.Contains("kojiDanUsao=4", prefs);
		Assert.Contains("trenutniBrojOsvojenihNovcica=262", prefs);
		Assert.Contains("PokupioDnevnuNagradu3=sss", prefs);
		Assert.True(SatiOdCuvanja(prefs) < 0.1);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void DrugoSakupljanjeIstogDanaNeMenjaNista()
	{
		Igra.GlavnaScena(Prefs(25, "kojiDanUsao=0"));

		// Collecting day 0 twice pays 25 only once: kojiDanUsao moves only to 1, field 2 stays
		// waiting and no PokupioDnevnuNagradu1 is saved.
		Igra.Do("send KontrolaDnevnihNagrada PokupiNagradu", "wait 1", "send KontrolaDnevnihNagrada PokupiNagradu", "wait 1");

		Assert.Equal("25", Ukupno());
		Assert.Equal("COstalo", Polje(2));
		string prefs = Igra.Sacuvano();
		Assert.Contains("kojiDanUsao=1", prefs);
		Assert.DoesNotContain("PokupioDnevnuNagradu1", prefs);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void UkupnaNagradaNaKrajuKrugaIsplacujeNovciceIPocinjeNoviKrug()
	{
		// A round with day 2 skipped still pays the total at the end: 3000 + 537 = 3537 coins, and
		// the toast shows that the payout branch ran.
		Igra.GlavnaScena(Prefs(25, Pokupljeni(0, 1, 3, 4, 5).Concat(new[] { "PreskocioDan2=sss", "kojiDanUsao=6", "trenutniBrojOsvojenihNovcica=537", "brojKoina=3000", "brojDijamanata=150" }).ToArray()));
		Assert.True(Igra.Aktivan("PokupiSveDugme"));
		Assert.False(Igra.Aktivan("PokupiNagraduDugme"));
		Assert.Equal("CIspunjeno+Kvacica+Kvacica2", Polje(1));

		// posle poslednjeg dana dan se vise ne kupi
		Igra.Do("send KontrolaDnevnihNagrada PokupiNagradu");
		// Checked at once, so an exception from PokupiNagradu after the last day fails here,
		// before the payout steps.
		Assert.Empty(Pokretac.Greske);

		Igra.Do("send Komunikacija PodesiZaTestiranje dnevniBonus", "send KontrolaDnevnihNagrada PokupiNagraduNaKrajuDilayBonusa");
		Assert.Equal("3537", Igra.Nadji<Text>("BrojKoina").text);
		Assert.Contains("Android: ToastujPoruku(PokupiNagraduNaKrajuDilayBonusa usao u if)", Igra.Izlaz.ToString());

		// sledeca provera (nastavak u test rezimu, 10 minuta kasnije) crta novi krug u dijamantima, bez kvacica
		PlayerPrefs.SetString("StaroVremeDnevniZadatak", DateTime.Now.AddMinutes(-10).ToBinary().ToString());
		Igra.Do("pause 1", "wait 0.5");
		Assert.Equal("DAktivno", Polje(1));
		Assert.Equal("DOstalo", Polje(2));
		Assert.Equal("DOstalo", Polje(3));
		Assert.Equal("DOstalo", Polje(6));
		Assert.Equal("2", Vrednost(1));

		string prefs = Igra.Sacuvano();
		Assert.Contains("PrviKrug=sss", prefs);
		Assert.Contains("brojKoina=3537", prefs);
		Assert.Contains("brojDijamanata=150", prefs);
		Assert.Contains("kojiDanUsao=0", prefs);
		Assert.Contains("trenutniBrojOsvojenihNovcica=0", prefs);
		Assert.DoesNotContain("PokupioDnevnuNagradu", prefs);
		Assert.DoesNotContain("PreskocioDan", prefs);
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void DrugiKrugIsplacujeDijamanteIVracaNovcice()
	{
		// With PrviKrug saved, the round is paid in diamonds: the total is 45, diamonds go 150 +
		// 45 = 195, coins stay unchanged and PrviKrug is removed.
		Igra.GlavnaScena(Prefs(25, Pokupljeni(0, 1, 2, 3, 4, 5).Concat(new[] { "PrviKrug=sss", "kojiDanUsao=6", "trenutniBrojOsvojenihDijamanata=45", "trenutniBrojOsvojenihNovcica=12", "brojKoina=3000", "brojDijamanata=150" }).ToArray()));
		Assert.Equal("45", Ukupno());
		Assert.Equal("Dijamant", Igra.Nadji<Image>("IkonicaUkupno").sprite.name);
		Assert.Equal("DIspunjeno+Kvacica+Kvacica2", Polje(1));

		Igra.Do("send KontrolaDnevnihNagrada PokupiNagraduNaKrajuDilayBonusa");
		Assert.Equal("195", Igra.Nadji<Text>("BrojDijamanata").text);
		Assert.Equal("3000", Igra.Nadji<Text>("BrojKoina").text);

		string prefs = Igra.Sacuvano();
		Assert.DoesNotContain("PrviKrug", prefs);
		Assert.Contains("brojDijamanata=195", prefs);
		Assert.Contains("trenutniBrojOsvojenihDijamanata=0", prefs);
		Assert.Contains("trenutniBrojOsvojenihNovcica=0", prefs);

		// novi krug je opet u novcicima
		Igra.GlavnaScena(prefs.Split('\n').Where(r => !r.StartsWith("StaroVremeDnevniZadatak=")).Concat(new[] { Vreme(25) }).ToArray());
		Assert.Equal("CAktivno", Polje(1));
		Assert.Equal("25", Vrednost(1));
		Assert.Empty(Pokretac.Greske);
	}

	[Fact]
	public void NatpisiDanaPoJezikuIFontu()
	{
		Igra.GlavnaScena(Prefs(25, "kojiDanUsao=0", "jezik=Arapski"));
		// In Arabic the number comes first in the label, and StandardFont is used; the seventh day
		// has its own SedmiDanNatpis label.
		Assert.Equal("1 \uFEE1\uFEEE\uFEF4\uFEDF\uFE8D", Natpis(1).text);
		Assert.Equal("6 \uFEE1\uFEEE\uFEF4\uFEDF\uFE8D", Natpis(6).text);
		Assert.Equal("7 \uFEE1\uFEEE\uFEF4\uFEDF\uFE8D", Igra.Nadji<Text>("SedmiDanNatpis").text);
		Assert.Equal("StandardFont", Natpis(1).font.name);

		// promena jezika: natpisi se menjaju kad se dijalog opet upali
		string[] jezici = { "Tajlandski", "Francuski", "Engleski" };
		string[] natpisi = { "\u0E27\u0E31\u0E19\u0E17\u0E35\u0E48 3", "\u0E27\u0E31\u0E19\u0E17\u0E35\u0E48 3", "Day 3" };
		string[] fontovi = { "ThaiFont", "ThaiFont", "ParamecFont" };
		for (int i = 0; i < jezici.Length; i++)
		{
			// The dialog is closed and opened again so the labels are redrawn after jezik is
			// changed directly in PlayerPrefs.
			Igra.Do("send KontrolaDijaloga UgasiDijaloge");
			PlayerPrefs.SetString("jezik", jezici[i]);
			Igra.Do("send KontrolaProtokaKrozEkrane UpaliDnevneNagradeDijalog");
			// Francuski nema fajl: natpisi ostaju kakvi su
			Assert.Equal(natpisi[i], Natpis(3).text);
			// For Francuski the Thai font stays too, not only the label.
			Assert.Equal(fontovi[i], Natpis(3).font.name);
			Assert.Empty(Pokretac.Greske);
		}
		// The English pass also renamed the seventh-day label.
		Assert.Equal("Day 7", Igra.Nadji<Text>("SedmiDanNatpis").text);
	}
}
