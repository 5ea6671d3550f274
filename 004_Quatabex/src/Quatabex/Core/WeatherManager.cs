using System;
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>A kind of weather a day can have.</summary>
    [Serializable]
    public class Weather
    {
        public string name = "Clear";
        public bool hasFog;
        public bool hasRain;
        [Tooltip("Relative chance of a day having this weather.")]
        public float weight = 1f;
    }

    /// <summary>
    /// Picks the weather of each day among the weathers listed, by their weights. The pick only depends on the
    /// day, so a day keeps its weather when it is played again from a save. The story can also cover the town in
    /// contaminated fog, whatever the weather.
    /// </summary>
    public class WeatherManager : SingletonFindableMonobehavior<WeatherManager>
    {
        [SerializeField] private List<Weather> weathers = new List<Weather>
        {
            new Weather { name = "Clear", weight = 3f },
            new Weather { name = "Rain", hasRain = true, weight = 1f },
            new Weather { name = "Fog", hasFog = true, weight = 1f },
        };
        [Tooltip("Varies the sequence of weathers between playthroughs of different seeds.")]
        [SerializeField] private int seed = 1234;
        [Tooltip("Days (since the start) whose weather is clear whatever the draw, e.g. the first days.")]
        [SerializeField] private int clearFirstDays = 1;

        [Header("Runtime Only")]
        public bool contaminatedFogActive;

        private static readonly Weather ClearWeather = new Weather();
        private Weather _curWeather;
        private int _weatherDay = int.MinValue;

        public Weather CurWeather
        {
            get
            {
                UpdateWeather();
                return _curWeather ?? ClearWeather;
            }
        }

        public bool HasFog => CurWeather.hasFog || contaminatedFogActive;

        private void Update()
        {
            UpdateWeather();
        }

        public Weather GetWeatherOfDay(int dayCount)
        {
            if (dayCount < clearFirstDays || weathers.Count == 0)
            {
                return ClearWeather;
            }

            float total = 0f;
            foreach (var weather in weathers) total += Mathf.Max(0f, weather.weight);
            if (total <= 0f)
            {
                return weathers[0];
            }

            var random = new System.Random(unchecked(seed * 397 ^ dayCount));
            float draw = (float)random.NextDouble() * total;
            foreach (var weather in weathers)
            {
                draw -= Mathf.Max(0f, weather.weight);
                if (draw < 0f) return weather;
            }
            return weathers[weathers.Count - 1];
        }

        private void UpdateWeather()
        {
            var clock = SingletonFindableMonobehavior<ClockManager>.Instance;
            int day = clock ? clock.dayCount : 0;
            if (day != _weatherDay || _curWeather == null)
            {
                _weatherDay = day;
                _curWeather = GetWeatherOfDay(day);
            }
        }
    }
}
