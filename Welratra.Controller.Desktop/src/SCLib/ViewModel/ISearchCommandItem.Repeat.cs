/*
 * A labelled search command that raises property-change notifications and can be marked current.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public interface ISearchCommandItem : INotifyPropertyChanged
    {
        ICommand Command { get; }
        string Label { get; }
        bool IsCurrent { get; set;}
    }
}
