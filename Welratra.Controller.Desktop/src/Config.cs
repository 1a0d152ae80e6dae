/*
 * Reads attribute sets from an XML file stored beside the assembly and returns them as
 * name-to-value string dictionaries. SelectOne and SelectAll run an XPath query against a
 * navigator that Document loads lazily and caches in a static field. ConfigFileName derives the
 * file path once. When the file is missing or malformed, Document stays null, so both queries
 * return empty results, and loading is attempted again on the next call.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace Welratra.Controller.Desktop
{
    public static class Config
    {
        /// <summary>
        /// Cached navigator; stays null until a load succeeds.
        /// </summary>
        private static XPathNavigator document;
        private static string configFileName;
        /// <summary>
        /// Uses only the first matching node; returns an empty dictionary when there is no
        /// document, no match or no attributes.
        /// </summary>
        public static Dictionary<string, string> SelectOne(string path)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (Document != null)
            {
                XPathNodeIterator iterator = Document.Select(path);
                if ((iterator != null) && iterator.MoveNext())
                {
                    XPathNavigator current = iterator.Current;
                    if ((current != null) && current.MoveToFirstAttribute())
                    {
                        do
                        {
                            // Attribute names are unique within a well-formed element, so Add
                            // cannot hit a duplicate key here.
                            result.Add(current.Name, current.Value);
                        }
                        while (current.MoveToNextAttribute());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns one dictionary per matched node in document order, so three matching elements
        /// give three entries even if one has no attributes and yields an empty dictionary.
        /// </summary>
        public static ICollection<Dictionary<string, string>> SelectAll(string path)
        {
            List<Dictionary<string, string>> result = new List<Dictionary<string, string>>();
            if (Document != null)
            {
                XPathNodeIterator iterator = Document.Select(path);
                while ((iterator != null) && iterator.MoveNext())
                {
                    Dictionary<string, string> eltDictionary = new Dictionary<string, string>();
                    XPathNavigator current = iterator.Current;
                    if ((current != null) && current.MoveToFirstAttribute())
                    {
                        do
                        {
                            eltDictionary.Add(current.Name, current.Value);
                        }
                        while (current.MoveToNextAttribute());
                    }
                    result.Add(eltDictionary);
                }
            }
            return result;
        }

        private static XPathNavigator Document
        {
            get
            {
                if (document == null)
                {
                    XPathDocument doc = null;
                    try
                    {
                        XmlReaderSettings settings = new XmlReaderSettings();
                        // A DOCTYPE makes the reader throw XmlException, which is handled below
                        // like a corrupt file.
                        settings.DtdProcessing = DtdProcessing.Prohibit;
                        settings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(ConfigFileName, settings))
                        {
                            doc = new XPathDocument(reader);
                        }
                    }
                    catch (FileNotFoundException)
                    {
                        //
                        // No config file, we will simply return default values.
                        //
                    }
                    catch (XmlException)
                    {
                        //
                        // Config file corruption, we will simply return default values.
                        //
                    }
                    // Only a successful parse is cached; other I/O exceptions are not caught and
                    // reach the caller.
                    if (doc != null)
                    {
                        document = doc.CreateNavigator();
                    }
                }
                return document;
            }
        }

        private static string ConfigFileName
        {
            get
            {
                if (configFileName == null)
                {
                    // For an assembly at App.exe this gives App.exe.config.
                    configFileName = typeof(Config).Assembly.Location + ".config";
                }
                return configFileName;
            }
        }
    }
}
