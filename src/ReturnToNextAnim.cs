/*
 * On entering an animator state, forwards the state's length in seconds to a KontrolaAnimacija
 * method on the object named AnimationKontroler. Inspector fields choose the method: with
 * pustiSledecuAnim set, zoviFunkciju picks one of four methods, otherwise VratiSamoDuzinuAnimacije
 * receives the length. Nothing is called if that object is absent.
 */
using UnityEngine;

public class ReturnToNextAnim : StateMachineBehaviour {

    /// <summary>
    /// Chooses between the zoviFunkciju dispatch and the plain length call.
    /// </summary>
    public bool pustiSledecuAnim;
    public enum EnumList
    {
        Zagrize,
        Zvace,
        Proguta,
        PustiSpavaLoop
    }

    /// <summary>
    /// Only read when pustiSledecuAnim is true; new EnumList() is the first member, Zagrize.
    /// </summary>
    public EnumList zoviFunkciju = new EnumList();
    override public void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
        if (GameObject.Find("AnimationKontroler") != null)
        {
            if(pustiSledecuAnim)
            {
              
                    if (zoviFunkciju == EnumList.Zagrize)
                    {
                        GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().Zagrize(stateInfo.length);
                    }
                    else if(zoviFunkciju == EnumList.Zvace)
                    {
                        GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().Zvace(stateInfo.length);

                    }
                    else if(zoviFunkciju == EnumList.Proguta)
                    {
                        GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().Proguta(stateInfo.length);

                    }
                    else if(zoviFunkciju==EnumList.PustiSpavaLoop)
                    {
                        GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().PustiSpavaLoopZa(stateInfo.length);

                    }
                
            }
            else
            {
                // Reached whenever pustiSledecuAnim is false, whatever zoviFunkciju holds.
                GameObject.Find("AnimationKontroler").GetComponent<KontrolaAnimacija>().VratiSamoDuzinuAnimacije(stateInfo.length);
            }
        }
        
    }
}
