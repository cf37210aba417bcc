/*
 * Copies each file named by a relative path argument from the folder in the GitFolderPath app
 * setting to the same relative path under the target folder given as the last argument.
 */
using System;
using System.Configuration;
using System.IO;

namespace CopyGitFileToFolder
{
    class Program
    {
        static void Main(string[] args)
        {
            // All arguments but the last are relative file paths with slashes turned into
            // backslashes; the last is the destination root.
            string[] Paths = new string[args.Length - 1];

            for (int iter = 0; iter < args.Length - 1; iter++)
            {
                Paths[iter] = args[iter].ToString().Replace("/", "\\");
            }

            string TargetPath = args[args.Length - 1];

            string PathToGit = ConfigurationManager.AppSettings["GitFolderPath"];

            foreach(string CurrentPath in Paths)
            {
                CreateFolderAndCopyFile(Path.Combine(PathToGit, CurrentPath), Path.Combine(TargetPath, CurrentPath));
            }
        }


        static void CreateFolderAndCopyFile(string sourceFilePath, string targetFilePath)
        {

            Console.WriteLine(sourceFilePath);
            Console.WriteLine(targetFilePath);
            Console.WriteLine(Path.GetDirectoryName(targetFilePath));

            // File.Copy fails if the target's folder is missing, so it is created first; existing
            // target files are overwritten.
            if (!Directory.Exists(Path.GetDirectoryName(targetFilePath)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(targetFilePath));
            }
            File.Copy(sourceFilePath, targetFilePath, true);
        }
    }
}
