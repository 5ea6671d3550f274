/*
 * Keeps a registry of Tutorial components and forwards start, complete and status queries to them
 * by string id. Each lookup compares ids case-insensitively through ToLower and acts on the first
 * matching entry in list order. Registration prunes the destroyed entries it passes and ignores a
 * tutorial whose id is already present, so the first tutorial registered for an id keeps
 * answering.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.Core
{
    public class TutorialManager : SingletonFindableMonobehavior<TutorialManager>
    {
        /// <summary>
        /// Filled only through RegisterTutorial; the only removals are the pruning done inside that
        /// method.
        /// </summary>
        private List<Tutorial> tutorials = new List<Tutorial>();

        public bool CustomersTutorialInProgress = false;

        /// <summary>
        /// Returns null when no id matches, so callers must check the result.
        /// </summary>
        public Tutorial GetTutorial(string tutorialID)
        {
            for (int i = 0; i < tutorials.Count; i++)
            {
                if (tutorials[i].StringId.ToLower() == tutorialID.ToLower())
                {
                    return tutorials[i];
                }
            }

            return null;
        }

        public void RegisterTutorial(Tutorial tutorial)
        {
            // Walks backwards so that RemoveAt does not shift entries that are still to be
            // visited.
            for (int i = tutorials.Count - 1; i >= 0; i--)
            {
                // The cast makes the comparison use Unity's equality, which also reports destroyed
                // components as null; a plain reference check would keep them.
                if ((UnityEngine.Object)tutorials[i] == null)
                {
                    tutorials.RemoveAt(i);
                    continue;
                }
                // skip duplicates
                if (tutorials[i].StringId.ToLower() == tutorial.StringId.ToLower())
                {
                    // The incoming tutorial is dropped, not the one already stored.
                    return;
                }
            }
            tutorials.Add(tutorial);
        }

        /// <summary>
        /// Unknown ids are ignored silently, and only the first match is started; that tutorial's
        /// own StartTutorial can still decline to begin.
        /// </summary>
        public void StartTutorial(string tutorialID)
        {
            for (int i = 0; i < tutorials.Count; i++)
            {
                if (tutorials[i].StringId.ToLower() == tutorialID.ToLower())
                {
                    Debug.Log("Starting Tutorial: " + tutorialID);
                    tutorials[i].StartTutorial();
                    return;
                }
            }
        }

        public void CompleteTutorial(string tutorialID)
        {
            for (int i = 0; i < tutorials.Count; i++)
            {
                if (tutorials[i].StringId.ToLower() == tutorialID.ToLower())
                {
                    tutorials[i].CompleteTutorial();
                    return;
                }
            }
        }

        /// <summary>
        /// True only if a matching entry has isCompleted set; an unknown id reads as not complete.
        /// </summary>
        public bool IsTutorialComplete(string tutorialID)
        {
            for (int i = 0; i < tutorials.Count; i++)
            {
                if (tutorials[i].StringId.ToLower() == tutorialID.ToLower() && tutorials[i].isCompleted)
                {
                    return true;
                }
            }

            return false;
        }
        /// <summary>
        /// Returns if specified tutorial is active. Returns false if not found.
        /// </summary>
        public bool IsTutorialActive(string tutorialID)
        {
            foreach(Tutorial tut in tutorials)
            {
                // Active means started but not yet completed, so a finished tutorial reports false
                // here but true in IsTutorialComplete.
                if(tut.StringId.ToLower() == tutorialID.ToLower() && tut.isStarted && !tut.isCompleted)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
