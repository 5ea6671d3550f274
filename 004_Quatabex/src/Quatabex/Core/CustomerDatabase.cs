using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// What the shop remembers of each customer across days: visits, how the last one went. Kept in a JSON file
    /// next to the save files, loaded when the shop opens its doors and written after each visit.
    /// </summary>
    public static class CustomerDatabase
    {
        [Serializable]
        public class CustomerRecord
        {
            public string npcName;
            public int visits;
            public int satisfiedVisits;
            public int lastVisitDay = -1;
            /// <summary>Opinion of the last visit (<see cref="ShopStatsData.Angry"/>..<see cref="ShopStatsData.Love"/>), -1 before any.</summary>
            public int lastOpinion = -1;
        }

        private const string FileSuffix = "CustomerDatabase.json";

        private static Dictionary<string, CustomerRecord> _records;
        private static string _loadedPath;

        private static string FilePath
        {
            get
            {
                string prefix = GlobalDataManager.Instance ? GlobalDataManager.Instance.SaveFileName : null;
                string fileName = string.IsNullOrWhiteSpace(prefix) ? FileSuffix : prefix + "_" + FileSuffix;
                return System.IO.Path.Combine(Application.persistentDataPath, fileName);
            }
        }

        /// <summary>Reads the records of the current save (once, unless forced).</summary>
        public static void LoadDatabase(bool forceReload)
        {
            string path = FilePath;
            if (_records != null && !forceReload && path == _loadedPath)
            {
                return;
            }

            _records = new Dictionary<string, CustomerRecord>(StringComparer.OrdinalIgnoreCase);
            _loadedPath = path;
            if (!File.Exists(path))
            {
                return;
            }

            try
            {
                var records = JsonConvert.DeserializeObject<List<CustomerRecord>>(File.ReadAllText(path));
                foreach (CustomerRecord record in records ?? new List<CustomerRecord>())
                {
                    if (record != null && !string.IsNullOrEmpty(record.npcName))
                    {
                        _records[record.npcName] = record;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is JsonException)
            {
                Debug.LogError($"[CustomerDatabase]: Could not read {path}: {e.Message}");
            }
        }

        /// <summary>The record of a customer (a fresh one for a customer never seen).</summary>
        public static CustomerRecord GetRecord(string npcName)
        {
            LoadDatabase(false);
            if (!_records.TryGetValue(npcName, out CustomerRecord record))
            {
                record = new CustomerRecord { npcName = npcName };
                _records[npcName] = record;
            }
            return record;
        }

        /// <summary>Counts a finished visit and writes the database.</summary>
        public static void RecordVisit(string npcName, int opinion, int dayCount)
        {
            if (string.IsNullOrEmpty(npcName))
            {
                return;
            }

            CustomerRecord record = GetRecord(npcName);
            record.visits++;
            if (opinion > ShopStatsData.Angry)
            {
                record.satisfiedVisits++;
            }
            record.lastVisitDay = dayCount;
            record.lastOpinion = opinion;
            Save();
        }

        private static void Save()
        {
            try
            {
                string path = FilePath;
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(new List<CustomerRecord>(_records.Values), Formatting.Indented));
            }
            catch (IOException e)
            {
                Debug.LogError($"[CustomerDatabase]: Could not write the customer database: {e.Message}");
            }
        }
    }
}
