using System;
using UnityEngine;

namespace Quatabex.Utility
{
    public static class FileUtility
    {
        /// <summary>
        /// Returns a relative path (which begins with "Assets") based on an absolute path.
        /// Useful for making AssetDatabase calls, which require relative paths.
        /// </summary>
        /// <param name="absolutePath">An absolute path (starts with "C:/", etc.)</param>
        public static string AssetRelativePath(string absolutePath)
        {
            // Application.dataPath ends in Assets, so the remainder keeps its leading slash:
            // "/proj/Assets/Art/a.png" becomes "Assets/Art/a.png". The prefix must match exactly,
            // including case and separators.
            if (absolutePath.StartsWith(Application.dataPath))
            {
                return "Assets" + absolutePath.Substring(Application.dataPath.Length);
            }
            else
            {
                throw new ArgumentException("Full path does not contain the current project's Assets folder", "absolutePath");
            }
        }    
    }
}
