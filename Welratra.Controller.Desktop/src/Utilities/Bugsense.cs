using System;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Resources;
using System.Diagnostics;

namespace Welratra.Controller.Desktop.Utilities
{
   #region Internal serialization classes

   // These classes are intended for internal usage and should not be used.

   internal class BugsenseClient
   {
      /// <summary>
      /// Name and version of the reporting client, kept as plain strings for the report payload.
      /// </summary>
      public string Name { get; set; }
      public string Version { get; set; }
   }

   /// <summary>
   /// Describes one reported exception as text: message, location, class and stack trace.
   /// </summary>
   internal class BugsenseException
   {
      public string Message { get; set; }
      public string Where { get; set; }
      public string Class { get; set; }
      public string Backtrace { get; set; }
   }

   /// <summary>
   /// Device and app details sent with a report; every value is a string, including the Wifi_on
   /// flag and the screen sizes.
   /// </summary>
   internal class BugsenseApplicationEnvironment
   {
      public string Phone { get; set; }
      public string Appver { get; set; }
      public string Appname { get; set; }
      public string Osver { get; set; }
      public string Wifi_on { get; set; }
      public string Screen_dpi_x_y { get; set; }
      public string Screen_width { get; set; }
      public string Screen_height { get; set; }
   }
   #endregion
 
   /// <summary>
   /// Handles exceptions caught inside the application or breaking it, that have a message, parameters and a stack trace.
   /// This is used to wrap exceptions that can optionally be send to the exception handler
   /// </summary>
   [Serializable]
   public class BugsenseWrappedException : Exception
   {
      public BugsenseWrappedException() { }

      public BugsenseWrappedException(string message) : base(message) { }

      public BugsenseWrappedException(string message, Exception ex) : base(message, ex) { }

      /// <summary>
      /// Required so the exception can be rebuilt when deserialized, which the Serializable
      /// attribute alone does not give.
      /// </summary>
      protected BugsenseWrappedException(SerializationInfo info, StreamingContext context)
         : base(info, context) { }

      /// <summary>
      /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object.
      /// </summary>
      /// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
      /// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
      public override void GetObjectData(SerializationInfo info, StreamingContext context)
      {
         // The base fields are written first, so the extra entry only adds to them.
         base.GetObjectData(info, context);

         // Only the inner exception's stack trace text is stored under "InnerExceptionTrace"; it
         // is null when there is no inner exception.
         if (info != null)
            info.AddValue("InnerExceptionTrace", this.InnerException != null ? this.InnerException.StackTrace : null);
      }
   }
}
