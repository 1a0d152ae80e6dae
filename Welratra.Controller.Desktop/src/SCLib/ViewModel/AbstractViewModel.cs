using System.ComponentModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Base of the view models bound to one library object. Update binds the view model to a model,
    /// Invalidate drops it; IsModelValid tells whether the bound values can be used.
    /// </summary>
    public abstract class AbstractViewModel<T> : INotifyPropertyChanged
    {
        private bool isModelValid;

        public event PropertyChangedEventHandler PropertyChanged;

        public abstract void Update(T model);

        public abstract void Invalidate();

        public virtual bool IsModelValid
        {
            get { return isModelValid; }
            protected set
            {
                if (isModelValid != value)
                {
                    isModelValid = value;
                    OnPropertyChanged("IsModelValid");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
