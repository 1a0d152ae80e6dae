/*
 * Sets or clears the owned window only on windows that implement IOwningWindow; on any other
 * window both calls do nothing.
 */
using System.Windows;

namespace Welratra.Controller.Desktop.Utilities
{
   public static class WindowExtensions
   {
      public static void SetOwnedWindow(this Window self, Window owned)
      {
         var owningWindow = self as IOwningWindow;
         if (owningWindow != null) owningWindow.OwnedWindow = owned;
      }

      public static void UnsetOwnedWindow(this Window self)
      {
         var owningWindow = self as IOwningWindow;
         if (owningWindow != null) owningWindow.OwnedWindow = null;
      }
   }
}
