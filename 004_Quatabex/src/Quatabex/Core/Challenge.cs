/*
 * Holds the state of one challenge: its setting asset, a progress counter, a status and the day it
 * was issued. ChallengeManager spawns it and calls Innit to reset it. Listener components feed
 * progress through IncreaseCount. The manager then reads status, claimed and HasDateExpired to
 * decide when to show, gray out or replace it. GetChallengeText fills the setting's text
 * placeholders for display.
 */
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class Challenge : MonoBehaviour
    {
        [Header("Challenge")]
        public string prefabAddress;
        [ExposedScriptableObject]
        public ChallengeSetting challengeSetting;
        public int issueDay;
        public bool claimed ;
        public bool hasRerolled;
        public int appearanceOrder;
    
        [Space]
        public ChallengeStatus status;
        public int counter;

        [SerializeField]
        ChallengeListener challengeListener;

        public enum ChallengeStatus
        {
            InProgress, Reached, Failed
        }
        public enum TaskType
        {
            Counter, Avoidance
        }
        
        public enum ChallengeDurationType
        {
            Weekly, Daily
        }
                
        /// <summary>
        /// Resets progress and stamps the current day as issueDay, so expiry counts from now. The
        /// attached listener, if any, picks a new target so that WhatIsCounted matches it.
        /// </summary>
        public void Innit(int appearanceOrder, bool hasRerolled)
        {
            this.appearanceOrder = appearanceOrder;
            this.hasRerolled = hasRerolled;
            issueDay = ClockManager.Instance.dayCount;
            claimed = false;
            counter = 0;
            status = ChallengeStatus.InProgress;
            if (challengeListener)
            {
                challengeListener.Randomize();
            }
        }
        
        public void IncreaseCount(int amount)
        {
            // A reached challenge ignores further progress, so the counter and PendingReached are
            // not bumped a second time.
            if (status == ChallengeStatus.Reached)
            {
                return;
            }
            counter += amount;
            
            if (challengeSetting.taskType == TaskType.Counter)
            {
                // For example, maxCount 10, counter 8 and amount 5 give 13, which is clamped to 10
                // and marks the challenge reached.
                if (counter >= challengeSetting.maxCount)
                {
                    counter = challengeSetting.maxCount;
                    status = ChallengeStatus.Reached;
                    ChallengeManager.Instance.PendingReached++;
                    Challenges.PostChallenge(GetChallengeText(), challengeSetting.reward);
                }
            }
            else if (challengeSetting.taskType == TaskType.Avoidance)
            {
                // Any counted event fails an avoidance challenge. With zero counted, it is reached
                // only when the clock is past hour 16, the shop is open and the day is not Sunday.
                if (counter != 0 && status != ChallengeStatus.Reached)
                {
                    status = ChallengeStatus.Failed;
                }
                else if(ClockManager.Instance.GetClockHours() > 16 && Shop.Instance.ShopStatus==ShopStatus.Open
                        && ClockManager.Instance.DayOfWeek!=System.DayOfWeek.Sunday)
                {
                    status = ChallengeStatus.Reached;
                    ChallengeManager.Instance.PendingReached++;
                    Challenges.PostChallenge(GetChallengeText(), challengeSetting.reward);
                }
            }
        }

        public string GetChallengeText()
        {
            var t=challengeSetting.Text;
            t=t.Replace("*amount*",challengeSetting.maxCount.ToString());
            if (challengeListener)
            {
                t=t.Replace("*what*",challengeListener.WhatIsCounted());
            }
            return t;
        }

        public ChallengeStatus GetStatus()
        {
            return status;
        }

        public bool HasDateExpired()
        {
            // With issueDay 3 and daysToComplete 7, the challenge counts as expired from day 10
            // onward.
            return issueDay + challengeSetting.daysToComplete <= ClockManager.Instance.dayCount;
        }
    }
}
