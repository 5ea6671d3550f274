/*
 * Holds one save's state and turns it to and from JSON with shared serializer settings. ToJson
 * first has PersistentObjectsDB write into this object and then serializes it. LoadFromJson fills
 * this object in place, restores any null dictionaries, and only then hands it back to
 * PersistentObjectsDB. Type names for derived data are resolved through a binder that knows this
 * assembly's concrete PersistentObjectData and ItemMeta types plus the Unity vectors, which are
 * written as plain coordinate objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// One save file: what the savables write into it, plus the persistent objects' database and the player's data.
    /// Subclassed data (persistent object data, item metas) is written with its type name, bound by KnownTypesBinder.
    /// </summary>
    [Serializable]
    public class SaveData
    {
        public string levelToLoadPath;
        public int dayCount;
        public float rawClockTime;
        public Dictionary<string, int> QuestLastViewedUpdateIdsDict = new();

        public PlayerData playerData;
        public Dictionary<Guid, PersistentObjectData> persistentObjects = new();
        public Dictionary<string, LevelData> levels = new();

        /// <summary>
        /// Built once and shared by every save. Auto writes a $type only where the runtime type
        /// differs from the declared one, as for subclassed persistent data. Replace makes loaded
        /// objects and collections be created anew rather than merged into the defaults.
        /// </summary>
        private static JsonSerializerSettings _settings;

        /// <summary>The settings the save files are written and read with.</summary>
        public static JsonSerializerSettings JsonSettings => _settings ??= new JsonSerializerSettings
        {
            Formatting = Formatting.Indented,
            TypeNameHandling = TypeNameHandling.Auto,
            SerializationBinder = new KnownTypesBinder { KnownTypes = FindKnownTypes() },
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
            Converters =
            {
                new ItemStackJsonConverter(),
                new ShoppingListJsonConverter(),
                new Vector2JsonConverter(),
                new Vector3JsonConverter()
            }
        };

        /// <summary>Takes the persistent objects' database and writes everything as JSON.</summary>
        public string ToJson()
        {
            // Copying the database in first makes the JSON carry the current persistent objects.
            PersistentObjectsDB.WriteTo(this);
            return JsonConvert.SerializeObject(this, JsonSettings);
        }

        /// <summary>Reads a save's JSON into this object and puts its persistent objects' data back in the database.</summary>
        public void LoadFromJson(string json)
        {
            try
            {
                // Fields absent from the JSON keep the values this instance already had.
                JsonConvert.PopulateObject(json, this, JsonSettings);
            }
            catch (JsonException e)
            {
                // On malformed JSON the database is left as it is, though fields read before the
                // error may already have changed.
                Debug.LogError($"[{nameof(SaveData)}]: Could not read the save: {e.Message}");
                return;
            }

            // A JSON null for a collection leaves the field null; empty dictionaries are put back
            // before the database reads them.
            QuestLastViewedUpdateIdsDict ??= new Dictionary<string, int>();
            persistentObjects ??= new Dictionary<Guid, PersistentObjectData>();
            levels ??= new Dictionary<string, LevelData>();
            PersistentObjectsDB.ReadFrom(this);
        }

        private static IList<Type> FindKnownTypes()
        {
            // Scans only this assembly and keeps concrete, non-open-generic types assignable to
            // either base class, including the base classes themselves when they are concrete.
            var types = typeof(SaveData).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition &&
                            (typeof(PersistentObjectData).IsAssignableFrom(t) || typeof(ItemMeta).IsAssignableFrom(t)))
                .ToList();
            types.Add(typeof(Vector2));
            types.Add(typeof(Vector3));
            // Bound by short name: the first type of a name wins.
            return types.GroupBy(t => t.Name).Select(g => g.First()).ToList();
        }

        private class Vector2JsonConverter : JsonConverter<Vector2>
        {
            public override void WriteJson(JsonWriter writer, Vector2 value, JsonSerializer serializer)
            {
                // Only the x and y fields are written, so derived properties such as normalized
                // and magnitude stay out of the file.
                new JObject { { "x", value.x }, { "y", value.y } }.WriteTo(writer);
            }

            public override Vector2 ReadJson(JsonReader reader, Type objectType, Vector2 existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                // A JSON null reads as the zero vector.
                if (reader.TokenType == JsonToken.Null)
                    return default;
                JObject obj = JObject.Load(reader);
                // A missing coordinate reads as 0, so {"x":1} gives (1, 0).
                return new Vector2((obj["x"] ?? 0f).Value<float>(), (obj["y"] ?? 0f).Value<float>());
            }
        }

        private class Vector3JsonConverter : JsonConverter<Vector3>
        {
            public override void WriteJson(JsonWriter writer, Vector3 value, JsonSerializer serializer)
            {
                new JObject { { "x", value.x }, { "y", value.y }, { "z", value.z } }.WriteTo(writer);
            }

            public override Vector3 ReadJson(JsonReader reader, Type objectType, Vector3 existingValue, bool hasExistingValue, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null)
                    return default;
                JObject obj = JObject.Load(reader);
                // Same rule for three axes: {"x":1,"z":2} gives (1, 0, 2).
                return new Vector3((obj["x"] ?? 0f).Value<float>(), (obj["y"] ?? 0f).Value<float>(), (obj["z"] ?? 0f).Value<float>());
            }
        }
    }
}
