/*
 * Inspector attribute that stores, as a string, the name of the member that holds a progress bar's
 * maximum.
 */
using UnityEngine;

namespace Quatabex.Utility
{
    public class ProgressBarAttribute : PropertyAttribute
    {
        public string MaxValueVariableName { get; }

        public ProgressBarAttribute(string maxValueVariableName)
        {
            MaxValueVariableName = maxValueVariableName;
        }
    }
}
