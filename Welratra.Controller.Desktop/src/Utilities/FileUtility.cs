using System;
using System.IO;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// File helpers for cleanup paths, where a file that cannot be removed must not stop the
    /// caller.
    /// </summary>
    public static class FileUtility
    {
        /// <summary>
        /// Deletes the file if it exists. A file that is locked or not ours to delete is left in
        /// place; the result tells whether it is gone.
        /// </summary>
        public static bool RemoveFile(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                return !File.Exists(path);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
