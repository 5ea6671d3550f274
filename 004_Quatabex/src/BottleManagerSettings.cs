/*
 * Inspector asset for bottle spawning: a level that indexes throw probabilities, the bottle
 * sprites, and energy and water unlock flags.
 */
using ScriptableObjectArchitecture;
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Quatabex/BottleMangerSettings" )]
public class BottleManagerSettings : ScriptableObject
{
    public IntVariable bottleSpawnLevel;
    public List<float> throwProbability;
    public List<Sprite> bottleSprites;
    public BoolVariable energyUnlocked;
    public BoolVariable waterUnlocked;
}
