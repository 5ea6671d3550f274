using System;
using System.Collections.Generic;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Statistics of one shop day, shown by the shop report. CARs keeps the customer approval rating
    /// (a percentage) of the last three days, most recent first.
    /// </summary>
    [Serializable]
    public class ShopStatsData
    {
        public const int Angry = 0;
        public const int Happy = 1;
        public const int Love = 2;
        private const int CARDays = 3;

        public int dayCount = -1;
        public int nCustomers;
        public int totalItemsSold;
        public int moneyGained;
        /// <summary>One opinion per served customer: 0 angry, 1 happy, 2 love.</summary>
        public List<int> customerOpinions = new List<int>();
        /// <summary>Quantities sold per item string id of wares that were on the shopping lists.</summary>
        public Dictionary<string, int> itemsSold = new Dictionary<string, int>();
        /// <summary>Quantities sold per item string id of wares bought on impulse.</summary>
        public Dictionary<string, int> impulseSold = new Dictionary<string, int>();
        public List<int> CARs = new List<int> { 0, 0, 0 };

        /// <summary>
        /// Starts a fresh day when the given day differs from the recorded one: the per-day numbers are reset and
        /// the approval ratings shift by one day.
        /// </summary>
        public void EnsureDay(int day)
        {
            if (dayCount == day)
            {
                return;
            }

            CARs ??= new List<int>();
            if (dayCount >= 0)
            {
                // One slot per elapsed day, so skipped days count as days without approval.
                int elapsed = Mathf.Clamp(day - dayCount, 1, CARDays);
                for (int i = 0; i < elapsed; i++)
                {
                    CARs.Insert(0, 0);
                }
            }
            while (CARs.Count < CARDays) CARs.Add(0);
            while (CARs.Count > CARDays) CARs.RemoveAt(CARs.Count - 1);

            dayCount = day;
            nCustomers = 0;
            totalItemsSold = 0;
            moneyGained = 0;
            customerOpinions = new List<int>();
            itemsSold = new Dictionary<string, int>();
            impulseSold = new Dictionary<string, int>();
        }

        public void RecordSale(string itemId, int quantity, bool impulse)
        {
            if (string.IsNullOrEmpty(itemId) || quantity <= 0)
            {
                return;
            }
            var target = impulse ? (impulseSold ??= new Dictionary<string, int>()) : (itemsSold ??= new Dictionary<string, int>());
            target.TryGetValue(itemId, out int sold);
            target[itemId] = sold + quantity;
            totalItemsSold += quantity;
        }

        /// <summary>
        /// Counts a served customer with their opinion and payment, and updates today's approval rating.
        /// </summary>
        public void RecordCustomer(int opinion, int moneyPaid)
        {
            nCustomers++;
            moneyGained += moneyPaid;
            (customerOpinions ??= new List<int>()).Add(Mathf.Clamp(opinion, Angry, Love));
            if (CARs == null || CARs.Count == 0)
            {
                CARs = new List<int> { 0, 0, 0 };
            }
            CARs[0] = GetApprovalRating();
        }

        /// <summary>
        /// The share of the best possible opinion over today's customers, as a percentage (0 without customers).
        /// </summary>
        public int GetApprovalRating()
        {
            if (customerOpinions == null || customerOpinions.Count == 0)
            {
                return 0;
            }
            int sum = 0;
            foreach (int opinion in customerOpinions)
            {
                sum += opinion;
            }
            return Mathf.RoundToInt(100f * sum / (Love * customerOpinions.Count));
        }
    }
}
