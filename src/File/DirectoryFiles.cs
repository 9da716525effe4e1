/*
 * Wraps Directory.GetFiles and Directory.GetDirectories in helpers that return a List of paths.
 * When the directory does not exist they return an empty list without calling either method.
 */
using System.Collections.Generic;

namespace De.Selmerex.Utility.File
{
    public class DirectoryFiles
    {
        public DirectoryFiles()
        {
        }

        public static List<string> GetFiles(string aDirectory, string aExt)
        {
            System.Collections.Generic.List<string> lRetList = new System.Collections.Generic.List<string>();
            if (System.IO.Directory.Exists(aDirectory))
            {
                // aExt is passed as the search pattern, so it needs wildcard form such as "*.txt";
                // only the top directory is searched, not subdirectories.
                string[] lFileList = System.IO.Directory.GetFiles(aDirectory, aExt);
                for (int lIdx = 0; lIdx < lFileList.Length; lIdx++)
                {
                    lRetList.Add(lFileList[lIdx]);
                }
            }
            return lRetList;
        }

        public static List<string> GetDirectories(string aDirectory)
        {
            System.Collections.Generic.List<string> lRetList = new System.Collections.Generic.List<string>();
            if (System.IO.Directory.Exists(aDirectory))
            {
                // The "*.*" pattern lists only the immediate subdirectories, not deeper ones.
                string[] lDirectoryList = System.IO.Directory.GetDirectories(aDirectory, "*.*");
                for (int lIdx = 0; lIdx < lDirectoryList.Length; lIdx++)
                {
                    lRetList.Add(lDirectoryList[lIdx]);
                }
            }
            return lRetList;
        }
    }
}
