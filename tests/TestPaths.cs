using System;
using System.IO;

namespace DraroZo.Tests
{
    /// <summary>Fresh scratch folders for the tests' output files.</summary>
    internal static class TestPaths
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "DraroZo.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
