/*
 * Represents one place where a bottle can lie. SpawnBottle stores the sprite index and shows the
 * matching sprite from the settings. PickUp clears the spot, adds one to the collected count and
 * shows the bottle popup. Each frame, Update keeps the interaction object active exactly while a
 * bottle is present, so the spot can be interacted with only when it holds one.
 */
using ScriptableObjectArchitecture;
using UnityEngine;
using UnityEngine.InputSystem.Utilities;
using FMODUnity;
using DG.Tweening;
using Quatabex.Core;
using Quatabex.UI;
using Quatabex.Utility;

public class BottleSpot : MonoBehaviour
{
    public bool hasBottle = false;
    public int spriteIndex;

    [SerializeField] SpriteRenderer sr;
    [SerializeField] IntVariable bottlesCollectedVar;

    [SerializeField] BottleSpotInteraction interaction;
    [SerializeField, ExposedScriptableObject] private BottleManagerSettings settings; 
    void Update()
    {
        if(hasBottle && !interaction.gameObject.activeSelf)
        {
            interaction.gameObject.SetActive(true);
        }
        if (!hasBottle && interaction.gameObject.activeSelf)
        {
            interaction.gameObject.SetActive(false);
        }
    }

    public void SpawnBottle(int spriteIndex)
    {
        if (hasBottle)
        {
            // This only logs; the spawn still goes ahead and overwrites the sprite index.
            Debug.LogError("Tried to spawn bottle in spot that already has one");
        }
        hasBottle = true;
        this.spriteIndex = spriteIndex;
        SetSprite(spriteIndex);
    }
    public void SetSprite(int index)
    {
        sr.sprite = settings.bottleSprites[index];
    }
    public void PickUp()
    {
        if (!hasBottle) return;
        hasBottle = false;
        sr.sprite = null;
        bottlesCollectedVar.Value++;
        SingletonFindableMonobehavior<BottlePopupUI>.Instance.Show();
    }
    
}
