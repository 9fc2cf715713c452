/*
 * Schedules one level-specific event after load, chosen by SelectLevel. Level 0 plays a voice
 * clip, shows censor and starts a police animation; levels 6 and 7 turn off a fire object.
 */
using UnityEngine;

public class MissionVoices : MonoBehaviour {
	public AudioClip l1_Audio;
   
	public GameObject censor;



	
	public GameObject fire07;
	public GameObject fire08;
	
	public GameObject policeLevel01;

    // Use this for initialization
    void Start () {
        if (PlayerPrefs.GetInt("SelectLevel") == 0)
        {
            // Invoke finds methods by name string, so renaming LevelOne, LevelSeven or LevelEight
            // silently stops them.
            Invoke("LevelOne", 1);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 6)
        {
            Invoke("LevelSeven", 3);
        }
        else if (PlayerPrefs.GetInt("SelectLevel") == 7)
        {
             Invoke("LevelEight", 3);
        }

    }
	
	void LevelOne(){
		GetComponent<AudioSource>().PlayOneShot(l1_Audio);
		censor.SetActive(true);
		policeLevel01.GetComponent<Animation>().Play ("Walk with carbine aimed");
	}
	void LevelSeven(){
		fire07.SetActive (false);
	}
	void LevelEight(){
		fire08.SetActive (false);
	}
	
}
