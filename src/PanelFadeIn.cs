/*
 * Fades this object's Image to half alpha over 1.5 s on each enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelFadeIn : MonoBehaviour {

   void OnEnable(){
        GetComponent<Image> ().CrossFadeAlpha (0.5f, 1.5f, false);
    }
}
