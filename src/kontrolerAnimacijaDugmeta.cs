/*
 * Sets the bool parameter stanjeDugmeta on the Animator of this object's first child.
 */
using UnityEngine;

public class kontrolerAnimacijaDugmeta : MonoBehaviour {

    
    public void PrikaziSkloniDugme(bool stanje)
    {
        transform.GetChild(0).GetComponent<Animator>().SetBool("stanjeDugmeta", stanje);
    }
}
