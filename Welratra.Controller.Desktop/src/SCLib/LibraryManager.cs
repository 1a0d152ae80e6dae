using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Debug;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// The running library as the program holds it: the SCILibrary, the program's ActionFactory
    /// set on it, and the strings found truncated on screen, which the library reads for
    /// diagnostics (TruncatedStringsCallback).
    /// </summary>
    public class LibraryManager
    {
        private readonly List<TextBlockTruncation> truncatedStrings = new List<TextBlockTruncation>();

        public LibraryManager(SCILibrary library, ActionFactory actionFactory)
        {
            Library = library;
            ActionFactory = actionFactory;
            Library.setActionFactory(actionFactory);
        }

        public SCILibrary Library { get; private set; }

        public ActionFactory ActionFactory { get; private set; }

        /// <summary>
        /// Records a truncation once; an equal one already recorded is not added again.
        /// </summary>
        public void AddTruncatedString(TextBlockTruncation truncation)
        {
            lock (truncatedStrings)
            {
                if (truncation != null && !truncatedStrings.Contains(truncation))
                {
                    truncatedStrings.Add(truncation);
                }
            }
        }

        /// <summary>
        /// The recorded truncations as XML: an error or warning element each (TextBlockTruncations).
        /// </summary>
        public string GetTruncatedStrings()
        {
            lock (truncatedStrings)
            {
                using (StringWriter writer = new StringWriter())
                {
                    new XmlSerializer(typeof(TextBlockTruncations)).Serialize(writer, new TextBlockTruncations { List = truncatedStrings });
                    return writer.ToString();
                }
            }
        }

        public void ClearTruncatedStrings()
        {
            lock (truncatedStrings)
            {
                truncatedStrings.Clear();
            }
        }

        /// <summary>
        /// Tells the library that the network has changed, so it searches for the household again.
        /// </summary>
        public void NetworkChanged()
        {
            SCINetworkManagement networkManagement = Library.QueryInterface<SCINetworkManagement>();
            if (networkManagement != null)
            {
                networkManagement.networkChanged();
            }
        }
    }
}
