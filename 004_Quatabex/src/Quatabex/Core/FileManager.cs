/*
 * Wraps file access under Application.persistentDataPath: every method takes a name relative to
 * that folder, catches exceptions, logs them as errors and reports success as a bool, so callers
 * branch on the return value instead of catching. Writes go through a temporary file that is then
 * moved over the target.
 */
using System;
using System.IO;
using UnityEngine;

namespace Quatabex.Core
{
    /// <summary>
    /// Reads and writes text files under Application.persistentDataPath. Every call reports success; failures are
    /// logged, never thrown.
    /// </summary>
    public static class FileManager
    {
        public static string GetFullPath(string fileName) => System.IO.Path.Combine(Application.persistentDataPath, fileName);

        public static bool WriteToFile(string fileName, string fileContents)
        {
            string fullPath = GetFullPath(fileName);
            try
            {
                // Creates any subfolders named in fileName; the fallback covers GetDirectoryName
                // returning null for a root path.
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fullPath) ?? Application.persistentDataPath);
                // Written aside then moved, so a failed write never leaves half a save.
                string tempPath = fullPath + ".tmp";
                // Null contents are written as an empty file.
                File.WriteAllText(tempPath, fileContents ?? "");
                // The overwrite flag lets the move replace an existing save.
                File.Move(tempPath, fullPath, true);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError($"[{nameof(FileManager)}]: Failed to write to {fullPath} with exception {e.Message}");
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out string result)
        {
            string fullPath = GetFullPath(fileName);
            try
            {
                // A missing file counts as a failure here and is logged as an error, with result
                // set to an empty string.
                result = File.ReadAllText(fullPath);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError($"[{nameof(FileManager)}]: Failed to read from {fullPath} with exception {e.Message}");
                result = "";
                return false;
            }
        }

        /// <summary>The text of a save file shipped with the game.</summary>
        public static bool LoadFromPackagedFile(TextAsset packagedFile, out string result)
        {
            if (!packagedFile)
            {
                Debug.LogError($"[{nameof(FileManager)}]: No packaged file to read.");
                result = "";
                return false;
            }
            result = packagedFile.text ?? "";
            return true;
        }

        public static bool FileExists(string fileName)
        {
            // A blank name yields false instead of testing the data folder itself.
            return !string.IsNullOrWhiteSpace(fileName) && File.Exists(GetFullPath(fileName));
        }

        /// <summary>Copies a file to another name, replacing it.</summary>
        public static bool CopyFile(string fileName, string copyFileName)
        {
            try
            {
                // The copy overwrites copyFileName if it already exists.
                File.Copy(GetFullPath(fileName), GetFullPath(copyFileName), true);
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError($"[{nameof(FileManager)}]: Failed to copy {fileName} to {copyFileName} with exception {e.Message}");
                return false;
            }
        }

        public static bool DeleteFile(string fileName)
        {
            string fullPath = GetFullPath(fileName);
            try
            {
                // A file that is already gone counts as deleted, so deleting twice still returns
                // true.
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                return true;
            }
            catch (Exception e)
            {
                Debug.LogError($"[{nameof(FileManager)}]: Failed to delete {fullPath} with exception {e.Message}");
                return false;
            }
        }
    }
}
