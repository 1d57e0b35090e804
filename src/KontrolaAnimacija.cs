/*
 * Drives the pet's Animator: most methods play a named state at once, while the timed ones go
 * through PustiPosle and one coroutine, CekajPaPusti, that waits and then plays the stored next
 * state or returns to idle. PustiPosle, PustiIdle and ZaustaviCekanje stop that coroutine by name
 * first, so at most one scheduled state is pending.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Pusta stanja ljubimcevog Animator-a. Stanja sama javljaju svoju duzinu (ReturnToIdlePatch,
/// ReturnToNextAnim), pa se posle nje pusta sledece stanje ili idle.
/// </summary>
public class KontrolaAnimacija : MonoBehaviour
{
	public Animator anim;

	float duzinaAnimacije;
	/// <summary>
	/// Shared by PustiPosle and CekajPaPusti; each new schedule overwrites both, so the earlier
	/// pending state is lost.
	/// </summary>
	float cekanje;
	string sledecaAnimacija;

	public void UgasiSlushanje()
	{
		anim.SetBool("Slusa", false);
	}

	/// <summary>
	/// Otkazuje zakazano sledece stanje.
	/// </summary>
	public void ZaustaviCekanje(int arg)
	{
		StopCoroutine("CekajPaPusti");
	}

	public void PustiIdle(string razlog)
	{
		Debug.Log("PustiIdle: " + razlog);
		StopCoroutine("CekajPaPusti");
		anim.SetInteger("BrojAnimacije", 0);
		anim.Play("Idle");
	}

	public void PromenioOutFit() { anim.Play("PromenioOutFit"); }
	public void PromenioDekorSobe() { anim.Play("PromenioDekor"); }
	public void PromenaSobeSvePuno() { anim.Play("SvePuno"); }
	public void KlikNaGlavu() { anim.Play("KlikNaGlavu"); }
	public void KlikNaStomak() { anim.Play("KlikNaStomak"); }
	public void LevaRuka() { anim.Play("LevaRuka"); }
	public void DesnaRuka() { anim.Play("DesnaRuka"); }
	public void LevaNoga() { anim.Play("LevaNoga"); }
	public void DesnaNoga() { anim.Play("DesnaNoga"); }
	public void Rep() { anim.Play("Rep"); }
	public void JedeKrace() { anim.Play("Zagrize"); }
	public void PrekinuoHranu() { anim.Play("PrekinuoHranu"); }

	public void PratiPrstVod(float vrednost)
	{
		anim.SetFloat("PozicijaGlaveVodoravno", vrednost);
	}

	public void PratiPrstUsp(float vrednost)
	{
		anim.SetFloat("PozicijaGlaveUspravno", vrednost);
	}

	public void PustiAnimZaPracenjePrstom(int broj)
	{
		anim.SetInteger("BrojAnimacije", broj);
	}

	public void VratiUIdlePoPotrebi(float duzina) { PustiPosle(duzina, "Idle"); }
	public void VratiSamoDuzinuAnimacije(float duzina) { duzinaAnimacije = duzina; }
	/// <summary>
	/// Eating chains Zagrize, Zvace, Proguta and then idle, each step played after the length the
	/// previous state reported, e.g. Zagrize(0.8) plays Zvace 0.8 s later.
	/// </summary>
	public void Zagrize(float duzina) { PustiPosle(duzina, "Zvace"); }
	public void Zvace(float duzina) { PustiPosle(duzina, "Proguta"); }
	public void Proguta(float duzina) { PustiPosle(duzina, "Idle"); }
	public void PustiSpavaLoopZa(float duzina) { PustiPosle(duzina, "SpavaLoop"); }

	void PustiPosle(float duzina, string stanje)
	{
		StopCoroutine("CekajPaPusti");
		cekanje = duzina;
		sledecaAnimacija = stanje;
		StartCoroutine("CekajPaPusti");
	}

	IEnumerator CekajPaPusti()
	{
		yield return new WaitForSeconds(cekanje);
		// Idle goes through PustiIdle, which also sets BrojAnimacije back to 0.
		if (sledecaAnimacija == "Idle")
		{
			PustiIdle("krajAnimacije");
		}
		else
		{
			anim.Play(sledecaAnimacija);
		}
	}
}
