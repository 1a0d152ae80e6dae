/*
 * An ObservableCollection that holds back its change notifications while IsValid is false and
 * records whether any were raised. Setting IsValid back to true replaces everything held back with
 * Count and Item[] property changes and one Reset collection change. A batch of edits therefore
 * reaches listeners as a single refresh.
 */
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Welratra.Controller.Desktop.Utilities
{
   public class ObservableCollectionWithIsValid<T> : ObservableCollection<T>
   {
      #region IsValid

      public bool IsValid
      {
         get { return this.isValid; }
         set
         {
            // Setting the current value again does nothing, so no extra notifications are raised.
            if (isValid != value)
            {
               isValid = value;
               if (isValid)
               {
                  if (this.propertyChangedHasFiredWhileInvalid)
                  {
                     // These calls run after isValid is already true, so they pass through the
                     // override to listeners.
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                     this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                     this.propertyChangedHasFiredWhileInvalid = false;
                  }

                  if (this.collectionChangeHasFiredWhileInvalid)
                  {
                     // The individual held-back events are discarded, so Reset tells listeners to
                     // re-read the whole collection.
                     this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                     this.collectionChangeHasFiredWhileInvalid = false;
                  }
               }
            }
         }
      }
      /// <summary>
      /// Starts as true, so the collection behaves like a plain ObservableCollection until IsValid
      /// is set to false.
      /// </summary>
      private bool isValid = true;

      protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
      {
         if (this.IsValid)
            base.OnCollectionChanged(e);
         else
            this.collectionChangeHasFiredWhileInvalid = true;
      }

      protected override void OnPropertyChanged(PropertyChangedEventArgs e)
      {
         if (this.IsValid)
            base.OnPropertyChanged(e);
         else
            this.propertyChangedHasFiredWhileInvalid = true;
      }

      /// <summary>
      /// These flags only record that something fired, not how many times, so any number of edits
      /// ends in one replay.
      /// </summary>
      private bool collectionChangeHasFiredWhileInvalid = false;
      private bool propertyChangedHasFiredWhileInvalid = false;

      #endregion
   }
}
