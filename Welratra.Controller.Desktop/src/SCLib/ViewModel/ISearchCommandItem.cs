/*
 * A labelled search choice with a command and a settable current flag, observable via
 * INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Windows.Input;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public interface ISearchCommandItem : INotifyPropertyChanged
    {
        string Label { get; }
        bool IsCurrent { get; set; }
        ICommand Command { get; }
    }
}
