/*
 * Plays a timed pipe opening. Open starts a coroutine that enables the outlet animator and plays
 * its Entry state, waits wait0 seconds, starts the tube particles, waits wait1 seconds, and then
 * starts every bubble particle system. With the default timings, the bubbles begin two seconds
 * after Open.
 */
using System.Collections;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

public class PipeSequence : SingletonFindableMonobehavior<PipeSequence>
{
    //hard ref
    [SerializeField] private float wait0=1f;
    [SerializeField] private ParticleSystem fromTube;
    [SerializeField] private float wait1=1f;
    [SerializeField] private List<ParticleSystem> bubbles;
    [SerializeField] private Animator outletAnimator;

    public void Open()
    {
        StartCoroutine(OpenCorutine());
    }

    private IEnumerator OpenCorutine()
    {
        outletAnimator.enabled = true;
        outletAnimator.Play("Entry");
        yield return new WaitForSeconds(wait0);
        fromTube.Play();
        yield return new WaitForSeconds(wait1);
        foreach(ParticleSystem bubble in bubbles)
        {
            bubble.Play();
        }
    }


}
