/*
 * Opens and closes the PC desktop and switches between its programs. OpenProgram finds the first
 * listed program whose isOpen is set, so StartProgram can close it before opening another. Close
 * shuts every open program before hiding the desktop.
 */
using System.Collections.Generic;
using Quatabex.Utility;
using UnityEngine;

namespace Quatabex.UI
{
    /// <summary>The shop's PC: the desktop and its programs; one program is open at a time.</summary>
    public class PCUI : SingletonFindableMonobehavior<PCUI>
    {
        [SerializeField] private GameObject desktop;
        [SerializeField] private OrderingUI orderingUI;
        [SerializeField] private List<PCProgramUI> programs = new();

        public OrderingUI OrderingUI => orderingUI;
        public bool IsOpen => desktop && desktop.activeSelf;

        /// <summary>
        /// A program missing from the list is never returned here, so StartProgram cannot close it.
        /// </summary>
        public PCProgramUI OpenProgram => programs.Find(p => p && p.isOpen);

        public void Open()
        {
            if (desktop) desktop.SetActive(true);
        }

        public void Close()
        {
            foreach (var program in programs)
            {
                if (program && program.isOpen) program.Close();
            }
            if (desktop) desktop.SetActive(false);
        }

        /// <summary>Opens a program, closing the one open before.</summary>
        public void StartProgram(PCProgramUI program)
        {
            if (!program) return;
            var current = OpenProgram;
            // Restarting the program that is already open skips Close and calls its Open again.
            if (current && current != program) current.Close();
            program.Open();
        }
    }
}
