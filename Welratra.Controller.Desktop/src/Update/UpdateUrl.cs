/*
 * Turns an update location string into a download Uri and a file name, and reports the outcome as
 * an UpgradeUrlResult. A string containing '^' is read as a server prefix and a base file name
 * joined by that character. Any other string must itself parse as an absolute Uri, and its path
 * supplies the file name. Null input gives NoUrl, and every shape or parse failure gives
 * CouldNotParse.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using UpdateUrlResult = Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.UpgradeUrlResult;

namespace Welratra.Controller.Desktop.Update
{
    public static class UpdateUrl
    {
        public static UpdateUrlResult GetUpdateUrl(string updateUrl,
            out Uri url, out string fileName)
        {
            if (updateUrl == null)
            {
                url = null;
                fileName = null;
                return UpdateUrlResult.NoUrl;
            }

            var containsDoubleCaret = updateUrl.Contains('^');
            if (containsDoubleCaret)
            {
                // Exactly one '^' is accepted: "A^B^C" splits into three parts and fails, while
                // "A^" yields an empty second part that the emptiness check below rejects.
                var urlParts = updateUrl.Split(new[] { '^' });
                if (urlParts.Length != 2)
                {
                    url = null;
                    fileName = null;
                    return UpdateUrlResult.CouldNotParse;
                }
                var serverUri = urlParts[0];
                var serverFileName = urlParts[1];
                // For "A^B" the file name becomes "B-1-3.exe" and the Uri is built from "A"
                // followed directly by that name; nothing is inserted between them, so any
                // separator must already end A.
                fileName = serverFileName + "-1-3.exe";

                if (String.IsNullOrEmpty(serverUri) || string.IsNullOrEmpty(serverFileName))
                {
                    url = null;
                    fileName = null;
                    return UpdateUrlResult.CouldNotParse;
                }

                try
                {
                    url = new Uri(serverUri + fileName);
                }
                catch (UriFormatException)
                {
                    url = null;
                    return UpdateUrlResult.CouldNotParse;
                }
            }
            else
            {
                try
                {
                    url = new Uri(updateUrl);
                }
                catch (UriFormatException)
                {
                    url = null;
                    fileName = null;
                    return UpdateUrlResult.CouldNotParse;
                }

                // Only absolute Uris go on, because LocalPath below is defined only for them.
                if (!url.IsAbsoluteUri)
                {
                    url = null;
                    fileName = null;
                    return UpdateUrlResult.CouldNotParse;
                }

                var path = url.LocalPath;
                if (string.IsNullOrWhiteSpace(path))
                {
                    url = null;
                    fileName = null;
                    return UpdateUrlResult.CouldNotParse;
                }

                // Path.GetFileName keeps the last segment of the decoded local path, so a path
                // "/dl/setup.exe" gives "setup.exe".
                fileName = Path.GetFileName(path);
            }
            return UpdateUrlResult.Success;
        }
    }
}
