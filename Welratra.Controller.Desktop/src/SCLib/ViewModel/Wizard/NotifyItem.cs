using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// A message the wizard window shows in a message box when a view model raises
    /// NotificationOccurred. When MoveNext is set, the wizard moves on once it is dismissed.
    /// </summary>
    public class NotifyItem
    {
        public string Text { get; set; }
        public string Heading { get; set; }
        public MessageBoxButton Button { get; set; }
        public MessageBoxImage Image { get; set; }
        public bool MoveNext { get; set; }
    }
}
