using System;
using System.Collections.Generic;
using System.Linq;

namespace Quatabex.Core.YarnCommands
{
    /// <summary>
    /// Chooses which of an NPC's dialogue options is played next: the valid options of the best kind
    /// (story before small talk, then priority), one of them at random. After a story conversation the
    /// NPC may be held to small talk until the next reroll.
    /// </summary>
    public class DialogueOptionSelector
    {
        private readonly List<DialogueOption> _options;
        private readonly Random _random;
        private bool _forbidNonFallback;

        public DialogueOption SelectedOption { get; private set; }
        public bool HasDialogueOption => SelectedOption != null;
        public bool IsNonFallbackForbidden => _forbidNonFallback;

        public DialogueOptionSelector(List<DialogueOption> options, Random random)
        {
            _options = options ?? new List<DialogueOption>();
            _random = random ?? new Random();
        }

        public void SetForbidNonFallback(bool forbid)
        {
            _forbidNonFallback = forbid;
        }

        public void SelectDialogueOption()
        {
            var best = GetBestCandidates();
            SelectedOption = best.Count == 0 ? null : best[_random.Next(best.Count)];
        }

        /// <summary>Switches to a valid option that ranks above the selected one; true if it did.</summary>
        public bool SelectABetterOption()
        {
            var best = GetBestCandidates();
            if (best.Count == 0) return false;
            if (SelectedOption != null && SelectedOption.IsValid() && IsAllowed(SelectedOption)
                && Rank(SelectedOption).CompareTo(Rank(best[0])) >= 0)
            {
                return false;
            }
            SelectedOption = best[_random.Next(best.Count)];
            return true;
        }

        /// <summary>Restores the option saved by its program name; an unknown or empty name selects nothing.</summary>
        public void SetOptionByYarnProgramName(string yarnProgramName)
        {
            SelectedOption = string.IsNullOrEmpty(yarnProgramName)
                ? null
                : _options.FirstOrDefault(o => o != null && o.yarnProgram != null && o.yarnProgram.name == yarnProgramName);
        }

        private bool IsAllowed(DialogueOption option) => option.IsFallback || !_forbidNonFallback;

        private static (int, int) Rank(DialogueOption option) => (option.IsFallback ? 0 : 1, option.priority);

        private List<DialogueOption> GetBestCandidates()
        {
            var valid = _options.Where(o => o != null && IsAllowed(o) && o.IsValid()).ToList();
            if (valid.Count == 0) return valid;
            var top = valid.Select(Rank).Max();
            return valid.Where(o => Rank(o) == top).ToList();
        }
    }
}
