// Stand-in for the program's updater (UpApp in BKB.CFG). The program starts it with the update
// information {CurVersion, NewVersion, Url} (quotes turned into ') and closes; the stand-in only
// records that request in updater.log in the current directory and installs nothing.
using System;
using System.IO;

namespace Updater
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            File.AppendAllText("updater.log", DateTime.Now.ToString("s") + " " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
