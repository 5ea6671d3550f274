/*
 * Plays the configured FMOD event once at this object's current position when Play is called.
 */
using FMODUnity;
using UnityEngine;

public class FMODAnimationEvent : MonoBehaviour
{
    public EventReference soundEvent;

    public void Play() 
    { 
        RuntimeManager.PlayOneShot(soundEvent, transform.position); 
    }
}
