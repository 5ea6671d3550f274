/*
 * Keeps three challenge slots, two daily (indices 0 and 1) and one weekly (index 2), spawns them
 * from addressable prefab addresses and pushes their state into ChallengeUI. After one frame it
 * collects the Challenge objects already in the scene into slots by appearanceOrder. Refresh then
 * fills empty or expired slots and sets the claim and reroll buttons. GenerateNewChallenge draws a
 * random address, instantiates it synchronously and replaces the old slot, and ClaimChallenge pays
 * the reward into discountyPoints. PendingReached counts reached but unclaimed challenges and is
 * recounted on each Refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quatabex.Utility;
using UnityEngine;
using Quatabex.UI;
using ScriptableObjectArchitecture;
using UnityEngine.AddressableAssets;
using UnityEngine.Localization;

namespace Quatabex.Core
{
    public class ChallengeManager : SingletonFindableMonobehavior<ChallengeManager>
    {
        /// <summary>
        /// Fixed at three slots: GenerateNewChallenge treats indices below 2 as daily and index 2
        /// as weekly.
        /// </summary>
        Challenge[] _challenges;

        [SerializeField] List<string> dailyChallenges;
        [SerializeField] List<string> weeklyChallenges;

        [Header("References")] [SerializeField]
        private ChallengeUI challengeUI;
        [SerializeField] IntVariable discountyPoints;

        [SerializeField] PersistenceSystem persistenceSystem;
        [SerializeField] BoolVariable allowDirtSpawn;
        
        public int PendingReached;

        /// <summary>
        /// Carry the index and reroll flag from GenerateNewChallenge to the Test callback, which
        /// receives only the spawned GameObject.
        /// </summary>
        int indexTest;
        bool hasRerolledTest;

        protected override void Awake()
        {
            base.Awake();
            StartCoroutine(WaitThenInnit());
        }

        IEnumerator WaitThenInnit()
        {
            // Waiting one frame lets other objects run their Awake and Start before the search.
            yield return null;
            
            Challenge[] challenges = FindObjectsOfType<Challenge>();

            _challenges = new Challenge[3];
            if (challenges != null && challenges.Length > 0)
            {
                for (int i = 0; i < challenges.Length; i++)
                {
                    // appearanceOrder is used directly as the slot index, so it must be 0, 1 or 2
                    // for each challenge found.
                    _challenges[challenges[i].appearanceOrder] = challenges[i];
                }
            }

            Refresh();
            // Days left for the weekly slot: for example, daysToComplete 7, issueDay 3 and day 5
            // give 5.
            challengeUI.UpdateWeeklyDaysLeft(_challenges[2].challengeSetting.daysToComplete +
                                             _challenges[2].issueDay - ClockManager.Instance.dayCount);
        }

        void OnEnable()
        {
        }

        public void RerollChallenge(int index)
        {
            GenerateNewChallenge(index, true);
            Refresh();
        }
        
        /// <summary>
        /// An empty slot allows any candidate; otherwise only the slot's current address is
        /// excluded.
        /// </summary>
        bool Unique(string candidate, Challenge old)
        {
            if (old==null)
            {
                return true;
            }
            return candidate!=old.prefabAddress;
        }

        public void GenerateNewChallenge(int index, bool hasRerolled)
        {
            string tempChallenge;
            Challenge temp;
            // Daily candidates exclude the addresses in both daily slots, so the two dailies
            // differ and a reroll never returns the same challenge.
            if (index<2) //daily
            {
                ////////////////////////GENERATE CHALLENGE
                List<string> shuffle = dailyChallenges.Where(challenge=>Unique(challenge, _challenges[0]) && Unique(challenge, _challenges[1])).ToList();
                if (!allowDirtSpawn.Value)
                {
                    shuffle.RemoveAll((challenge) => challenge == "Challenges/clean_x_dirt(minor)");
                }

                // Random.Range with int bounds excludes the upper bound, so r is a valid index
                // into shuffle.
                int r = UnityEngine.Random.Range(0, shuffle.Count);
                tempChallenge = shuffle[r];
            }
            else
            {
                ////////////////////////GENERATE CHALLENGE
                List<string> shuffle = weeklyChallenges.Where(challenge=>Unique(challenge, _challenges[2])).ToList();
                if (!allowDirtSpawn.Value)
                {
                    shuffle.RemoveAll((challenge) => challenge == "Challenges/clean_x_dirt(major)");
                }
                int r = UnityEngine.Random.Range(0, shuffle.Count);
                tempChallenge = shuffle[r];
            }

            // Set before instantiating because Test reads them when the instance is created.
            indexTest = index;
            hasRerolledTest = hasRerolled;
            // WaitForCompletion blocks until the asset has loaded, so temp is ready on the next
            // line.
            temp = persistenceSystem.InstantiateAsync(tempChallenge, new Vector3(0,0,0),Quaternion.identity, Test).WaitForCompletion().GetComponent<Challenge>();

            if (_challenges[index] != null)
            {
                Destroy(_challenges[index].gameObject);
            }
            _challenges[index] = temp;
        }

        /// <summary>
        /// Initializes the spawned challenge with the slot index as its appearanceOrder, so it
        /// returns to the same slot when collected again.
        /// </summary>
        public void Test(GameObject go)
        {
            go.GetComponent<Challenge>().Innit(indexTest, hasRerolledTest);
        }

        public void Refresh()
        {
            //Check for newly completed challenges
            PendingReached = 0;
            for (int i = 0; i < _challenges.Length; i++)
            {
                if (_challenges[i] != null && _challenges[i].status == Challenge.ChallengeStatus.Reached &&
                    !_challenges[i].claimed)
                {
                    PendingReached++;
                }

                // A slot is replaced when it is empty, when it is claimed and expired, or when it
                // expired without being reached. A reached but unclaimed challenge is kept past
                // expiry so it can still be claimed.
                if (_challenges[i] == null || (_challenges[i].claimed && _challenges[i].HasDateExpired()) ||
                    (_challenges[i].status != Challenge.ChallengeStatus.Reached && _challenges[i].HasDateExpired()))
                {
                    GenerateNewChallenge(i, false);
                    challengeUI.SetChallenge(i, _challenges[i]);
                }
                else
                {
                    // Claimed but unexpired challenges stay grayed out until their date passes.
                    if (_challenges[i].claimed && !_challenges[i].HasDateExpired())
                    {
                        challengeUI.GrayoutChallenge(i, _challenges[i]);
                        continue;
                    }
                    challengeUI.SetChallenge(i, _challenges[i]);
                }
            }

            for (int i = 0; i < _challenges.Length; i++)
            {
                if (challengeUI == null || _challenges[i] == null)
                {
                    continue;
                }

                // In progress: claim is hidden, and reroll is hidden once used. Reached: reroll is
                // hidden and claim is shown until claimed. Failed challenges leave the buttons
                // unchanged.
                switch (_challenges[i].GetStatus())
                {
                    case Challenge.ChallengeStatus.Failed:
                        break;

                    case Challenge.ChallengeStatus.InProgress:
                        challengeUI.SetClaimButton(i, false);
                        if (_challenges[i].hasRerolled)
                        {
                            challengeUI.SetRerollButton(i, false);
                        }
                        break;

                    case Challenge.ChallengeStatus.Reached:
                        challengeUI.SetRerollButton(i, false);
                        if (!_challenges[i].claimed)
                        {
                            challengeUI.SetClaimButton(i, true);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Pays the reward and marks the slot claimed. An expired slot is replaced at once;
        /// otherwise it stays grayed out until Refresh replaces it after expiry.
        /// </summary>
        public void ClaimChallenge(int index)
        {
            discountyPoints.Value += _challenges[index].challengeSetting.reward;
            challengeUI.UpdateDiscountyPoints();
            _challenges[index].claimed = true;
            PendingReached--;
            if (_challenges[index].HasDateExpired())
            {
                GenerateNewChallenge(index, false);
                challengeUI.SetChallenge(index, _challenges[index]);
            }
            else
            {
                challengeUI.GrayoutChallenge(index, _challenges[index]);
            }
        }

        public int ChallengesReached()
        {
            int count = 0;
            foreach (var challenge in _challenges)
            {
                if (challenge.status == Challenge.ChallengeStatus.Reached)
                {
                    count ++;
                }
            }

            return count;
        }
    }
}
