// Stand-in for the Realistic Car Controller asset's car (a store asset that can't be had here):
// no driving, only what the game calls.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    // Stops the car's own audio sources.
    public void STOPSounds()
    {
        foreach (AudioSource source in gameObject.GetComponents<AudioSource>())
        {
            source.Stop();
        }
    }
}
