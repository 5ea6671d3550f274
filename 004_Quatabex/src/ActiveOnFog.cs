/*
 * Toggles one referenced object at scene start according to fog. After waiting a frame it reads
 * the scene name and the weather manager. Outside the four listed outdoor scenes, and with no
 * contaminated fog, the object is hidden and nothing more happens. Otherwise, when weather fog or
 * contaminated fog is present, the object is shown if activeOnFog is true and hidden if it is
 * false; without fog it gets the opposite state.
 */
using System.Collections;
using System.Collections.Generic;
using Quatabex.Core;
using Quatabex.Utility;
using UnityEngine;
using VikingCrew.Tools.Progress;

// component for semi-transparent sprites over the fog
public class ActiveOnFog : MonoBehaviour
{
    [SerializeField] private bool activeOnFog;
    [SerializeField] private GameObject affectedObject;
    private string currentSceneName;
    private bool inside;
    private void OnEnable()
    {
        
    }

    private IEnumerator Start()
    {
        yield return null;
        currentSceneName = this.gameObject.scene.name;
        //overlays were not showing inside, since in most scenes there is no fog inside
        if (currentSceneName != "OutsideShopScene" &&
            currentSceneName != "FarmlandScene" &&
            currentSceneName != "HarbourScene" &&
            currentSceneName != "FactoryScene" &&
            !SingletonFindableMonobehavior<WeatherManager>.Instance.contaminatedFogActive)
        {
            affectedObject.SetActive(false);
            inside = true;
        }
        else
        {
            inside= false;
        }
        
        // Indoor scenes stop here, leaving the object hidden.
        if (inside) yield break;
        if (SingletonFindableMonobehavior<WeatherManager>.Instance.CurWeather.hasFog||SingletonFindableMonobehavior<WeatherManager>.Instance.contaminatedFogActive)
        {
            affectedObject.SetActive(activeOnFog);
        }
        else
        {
            affectedObject.SetActive(!activeOnFog);
        }
    }
    
}
