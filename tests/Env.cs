using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A fresh folder pair root/run (working directory) and root/INI, as the program finds ..\INI\.</summary>
    static class Env
    {
        public static string Fresh()
        {
            string root = Path.Combine(Path.GetTempPath(), "hmitest", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "run"));
            Directory.CreateDirectory(Path.Combine(root, "INI"));
            Environment.CurrentDirectory = Path.Combine(root, "run");
            return root + "/";
        }
    }
}
