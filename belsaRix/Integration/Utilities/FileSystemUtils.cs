using System.IO;

namespace belsaRix.Integration.Utilities
{
    public static class FileSystemUtils
    {
        // an empty file of its own in the temp folder
        public static string GetTempFileName()
        {
            return Path.GetTempFileName();
        }
    }
}
