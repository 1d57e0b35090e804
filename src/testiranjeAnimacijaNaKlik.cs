using UnityEngine;
using UnityEngine.EventSystems;

public class testiranjeAnimacijaNaKlik : MonoBehaviour {

    /// <summary>
    /// Assigned in the inspector; Start and Update below never use it.
    /// </summary>
    public KontrolaAnimacija anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

    }
}
