/*
 * Catches up bottle spawning for the days that have passed. Start seeds a generator with the
 * current day count and waits a frame. It then runs one throw round per day, from visitDay up to
 * the number of days since bottles were unlocked, so a restored visitDay keeps earlier days from
 * being replayed. Each round places bottles in random empty spots, with a sprite index drawn from
 * the categories that the settings unlock.
 */
using ScriptableObjectArchitecture;
using Quatabex.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatabex.UI;
using Quatabex.Utility;
using UnityEngine;

public class BottleManager : MonoBehaviour
{
    [SerializeField]
    private List<BottleSpot> bottleSpots = new List<BottleSpot>();

    [SerializeField, ExposedScriptableObject] 
    private BottleManagerSettings settings;  

    public List<int> throwAttempts;

    /// <summary>
    /// Sprite slots 0-1 are always allowed; slots 2-3 and 4-5 are switched on each round by the
    /// energy and water unlocks.
    /// </summary>
    bool[] spritesEnabled = new bool[] { true, true, false, false, false, false };

    public int visitDay = 0;

    int daysTotal;
    System.Random random;

    public IntVariable dayBottlesUnlockedVar; //the day you can start collecting bottles
    
    public void Start()
    {
        random = new System.Random(SingletonFindableMonobehavior<ClockManager>.Instance.dayCount);
        StartCoroutine(NextFrame());
    }
    IEnumerator NextFrame()
    {
        yield return null;
        if (dayBottlesUnlockedVar == null)
        {
            daysTotal = SingletonFindableMonobehavior<ClockManager>.Instance.dayCount;
        }
        else
        {
            daysTotal = SingletonFindableMonobehavior<ClockManager>.Instance.dayCount - dayBottlesUnlockedVar.Value;
        }
        // Example: with dayCount 10, unlock day 7 and visitDay 1, rounds run for visitDay 1 and 2,
        // leaving visitDay at 3.
        while (visitDay < daysTotal)
        {
            ThrowBottles();
            ++visitDay;
        }
    }
    void ThrowBottles()
    {
        // The empty-spot array is built once per round, so a spot filled earlier in the same round
        // can be shuffled to the front again; the hasBottle check below skips it instead of
        // spawning twice.
        BottleSpot[] emptySpots = bottleSpots.Where((spot)=>!spot.hasBottle).ToArray();
        if(emptySpots.Length==0)
        {
            return;
        }
        

        for (int j = 2; j<6; ++j)
        {
            spritesEnabled[j] = false;
        }
        if (settings.energyUnlocked)
        {
            spritesEnabled[2] = true;
            spritesEnabled[3] = true;
        }
        if (settings.waterUnlocked)
        {
            spritesEnabled[4] = true;
            spritesEnabled[5] = true;
        }
        for (int i = 0; i < throwAttempts[settings.bottleSpawnLevel.Value]; ++i)
        {
            if (UnityEngine.Random.Range(0f, 1f) < settings.throwProbability[settings.bottleSpawnLevel.Value])
            {
                emptySpots.Shuffle(random);

                if (!emptySpots[0].hasBottle)
                {
                    emptySpots[0].SpawnBottle(RandomSpriteIndex());
                }
            }

        }
    }

    int RandomSpriteIndex()
    {
        int index = -1;
        int sprite = -1;
        while (sprite<0)
        {
            index = UnityEngine.Random.Range(0, 6);//random between 0 and 5
            if (spritesEnabled[index])
            {
                sprite = index;
            }
        }

        return sprite;
    }
    int CountBottles()
    {
        int result = 0;
        foreach(BottleSpot spot in bottleSpots)
        {
            if(spot.hasBottle) ++result;
        }
        return result;
    }
}
