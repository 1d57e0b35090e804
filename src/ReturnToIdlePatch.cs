/*
 * On entering an animator state, passes that state's length in seconds to
 * KontrolaAnimacija.VratiUIdlePoPotrebi, if AnimationKontroler exists.
 */
using UnityEngine;

public class ReturnToIdlePatch : StateMachineBehaviour {

    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        if (GameObject.Find("AnimationKontroler") != null)
        GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiUIdlePoPotrebi(stateInfo.length);




    }
}
