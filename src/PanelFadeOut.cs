/*
 * Fades this object's Image to fully transparent over one second on each enable.
 */
using UnityEngine;
using UnityEngine.UI;
public class PanelFadeOut : MonoBehaviour {
  void OnEnable(){
    GetComponent<Image> ().CrossFadeAlpha (0, 1, false);
    }
}
