/*
 * Plays the "Owari" sound effect at full volume whenever SetSoundFinish is called.
 */
using UnityEngine;

public class EndAnimationController : MonoBehaviour {

    void Start ()
    {

    }
	
	void Update ()
    {

    }

    public void SetSoundFinish()
    {
        Sound.PlaySE("Owari", 1f);
    }
}
