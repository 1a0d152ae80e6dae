/*
 * A radio button for one zone group that scrolls itself into view when checked and accepts music
 * dropped onto it. Drag handlers act only on DragDropDataHolder payloads whose IsValidZoneItem is
 * true and only while IsCompatibleVisible is true. While such a drag is over the control, they set
 * IsDragOver and move the first adorner found on the main window's content, provided that adorner
 * is a DragDropAdorner. A drop plays the payload's descriptor on the bound ZoneGroupViewModel.
 * IsMouseOverNoDrag follows IsMouseOver except while IsDragOver is true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Zones
{
    /// <summary>
    /// A selectable control representing a zone group, onto which music can be dropped.
    /// </summary>
    public partial class ZoneGroupControl : RadioButton
    {
        #region Dependency properties
        /// <summary>
        /// Defaults to false. It is set to true in OnDragEnter and OnDragOver for accepted
        /// payloads, and cleared in OnDragLeave and OnDrop.
        /// </summary>
        public static readonly DependencyProperty IsDragOverProperty =
            DependencyProperty.Register("IsDragOver", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        /// <summary>
        /// Written only by OnPropertyChanged in this class and never read by its drag logic.
        /// </summary>
        public static readonly DependencyProperty IsMouseOverNoDragProperty =
            DependencyProperty.Register("IsMouseOverNoDrag", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        
        /// <summary>
        /// No code in this class writes this flag; it defaults to false.
        /// </summary>
        public static readonly DependencyProperty IsNoMusicProperty =
            DependencyProperty.Register("IsNoMusic", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty ModelNameProperty =
            DependencyProperty.Register("ModelName", typeof(string), typeof(ZoneGroupControl), new UIPropertyMetadata(""));

        /// <summary>
        /// Defaults to true. The drag and drop handlers do not read it; they read
        /// IsCompatibleVisible instead.
        /// </summary>
        public static readonly DependencyProperty IsCompatibleProperty =
            DependencyProperty.Register("IsCompatible", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(true));

        /// <summary>
        /// Defaults to true, so drops are accepted until something sets it false.
        /// </summary>
        public static readonly DependencyProperty IsCompatibleVisibleProperty =
            DependencyProperty.Register("IsCompatibleVisible", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(true));

        /// <summary>
        /// Defaults to false. Like IsUnused, its getter uses GetValue with a cast rather than
        /// SafeGetValue.
        /// </summary>
        public static readonly DependencyProperty IsUnbondedSUBProperty =
            DependencyProperty.Register("IsUnbondedSUB", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsPlayingTVAudioProperty =
            DependencyProperty.Register("IsPlayingTVAudio", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        public static readonly DependencyProperty IsUnusedProperty =
            DependencyProperty.Register("IsUnused", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        /// <summary>
        /// Defaults to false and is not written by this class.
        /// </summary>
        public static readonly DependencyProperty IsParentKeyboardFocusedProperty =
            DependencyProperty.Register("IsParentKeyboardFocused", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        #endregion // Dependency properties

        #region Public properties
        /// <summary>
        /// Is something being dragged and held within the drop target area.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsDragOver
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsDragOverProperty); }
            set { SetValue(IsDragOverProperty, value); }
        }

        /// <summary>
        /// IsMouseOver that doesn't trigger during a drag. 
        /// This is used because we don't want a global Style Trigger on IsMouseOver for regular operations, hence why this is here instead.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsMouseOverNoDrag
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsMouseOverNoDragProperty); }
            set { SetValue(IsMouseOverNoDragProperty, value); }
        }

        /// <summary>
        /// Does this item have no music?
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsNoMusic
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsNoMusicProperty); }
            set { SetValue(IsNoMusicProperty, value); }
        }

        /// <summary>
        /// Is this item compatible?
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCompatible
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsCompatibleProperty); }
            set { SetValue(IsCompatibleProperty, value); }
        }

        /// <summary>
        /// Is this item shown as compatible? Dropped music is only accepted when it is.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCompatibleVisible
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsCompatibleVisibleProperty); }
            set { SetValue(IsCompatibleVisibleProperty, value); }
        }

        /// <summary>
        /// Is this item playing TV audio?
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsPlayingTVAudio
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsPlayingTVAudioProperty); }
            set { SetValue(IsPlayingTVAudioProperty, value); }
        }

        /// <summary>
        /// Does this item represent an unbonded sub
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsUnbondedSUB
        {
            get { return (bool)GetValue(IsUnbondedSUBProperty); }
            set { SetValue(IsUnbondedSUBProperty, value); }
        }

        /// <summary>
        /// Is this zone group marked as unused?
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsUnused
        {
            get { return (bool)GetValue(IsUnusedProperty); }
            set { SetValue(IsUnusedProperty, value); }
        }

        /// <summary>
        /// The model name shown for this item.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public string ModelName
        {
            get { return DependencyObjectExtensions.SafeGetValue<string>(this, ModelNameProperty); }
            set { SetValue(ModelNameProperty, value); }
        }

        /// <summary>
        /// Is this a ZoneGroupControl belonging to the keyboard focused ZoneGroupViewModel?
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsParentKeyboardFocused
        {
            get { return DependencyObjectExtensions.SafeGetValue<bool>(this, IsParentKeyboardFocusedProperty); }
            set { SetValue(IsParentKeyboardFocusedProperty, value); }
        }
        #endregion // Public properties

        #region Public methods
        public ZoneGroupControl()
        {
            InitializeComponent();
        }
        #endregion // Public methods

        #region Protected methods
        /// <summary>
        /// Bring self into view if we are selected.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnChecked(RoutedEventArgs e)
        {
            // Bring into view.
            BringIntoView();
            // Because BringIntoView runs before the base call, the control is scrolled into view
            // whenever it becomes checked, by click or by any other route.
            base.OnChecked(e);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            // Data in any other format leaves every flag and the adorner unchanged, but the base
            // handler still runs.
            var data = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (data != null)
            {
                // Only the first adorner on the main window content is considered, and it is used
                // only if it is a DragDropAdorner.
                var mainWindow = System.Windows.Application.Current.MainWindow.Content as UIElement;
                DragDropAdorner adorner = null;
                Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainWindow).GetAdorners(mainWindow);
                if (adorners != null && adorners.Length > 0 && adorners[0] != null)
                {
                    adorner = adorners[0] as DragDropAdorner;
                }

                // An accepted drag enables the adorner and highlights the control. A rejected drag
                // disables the adorner, but only when it is not already disabled.
                if (data.IsValidZoneItem && this.IsCompatibleVisible)
                {
                    // As in the branch below, the adorner may be absent.
                    if (adorner != null) adorner.Enable();
                    IsDragOver = true;
                }
                else if(adorner != null && !adorner.Disabled)
                {
                    adorner.Disable();
                }
            }
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            // Cleared without checking the payload, because a rejected drag never set it.
            IsDragOver = false;
            base.OnDragLeave(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            // Cleared first so the highlight is removed whether or not the drop is accepted.
            IsDragOver = false;
            var data = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (data != null && data.IsValidZoneItem && this.IsCompatibleVisible)
            {
                var viewModel = DataContext as ZoneGroupViewModel;
                if (viewModel != null)
                {
                    // shift indicates that one should enqueue
                    if (Keyboard.Modifiers == ModifierKeys.Shift && data.AddToQueueEndDescriptor != null)
                    {
                        viewModel.PlayNow(data.AddToQueueEndDescriptor); // legacy call - gets descriptor, enques
                    }
                    else if (data.PlayNowDescriptor != null)
                    {
                        viewModel.PlayNow(data.PlayNowDescriptor); // gets descriptor, does PlayNow
                    }
                } 
                // Marked handled for every accepted payload, even when no view model is bound or
                // both descriptors are null.
                e.Handled = true;
            }
            base.OnDrop(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            var data = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (data != null && data.IsValidZoneItem && this.IsCompatibleVisible)
            {
                // DragOver fires repeatedly while the pointer moves. The flag is written only when
                // it is still false, which also restores the highlight if it was never set on
                // enter.
                if (!IsDragOver)
                {
                    IsDragOver = true;
                }

                var mainWindow = System.Windows.Application.Current.MainWindow.Content as UIElement;
                DragDropAdorner adorner = null;
                Adorner[] adorners = AdornerLayer.GetAdornerLayer(mainWindow).GetAdorners(mainWindow);
                if (adorners != null && adorners.Length > 0 && adorners[0] != null)
                {
                    adorner = adorners[0] as DragDropAdorner;
                }

                // The position is taken relative to the main window content, the same element
                // whose adorner layer holds the adorner, so the offsets track the cursor there.
                var position = e.GetPosition(mainWindow);
                if (adorner != null)
                {
                    adorner.HorizontalOffset = position.X;
                    adorner.VerticalOffset = position.Y;
                }

                // Handling accepted drags here keeps parent elements from processing the same
                // DragOver.
                e.Handled = true;
            }
            base.OnDragOver(e);
        }

        /// <summary>
        /// Called when a dependency property value has changed.
        /// Used to update IsMouseOverNoDrag.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // During a drag, IsMouseOver turning true gives IsMouseOverNoDrag false. After the
            // drag ends, the value is recomputed only on the next IsMouseOver change.
            if (e.Property == IsMouseOverProperty)
            {
                if (!IsDragOver)
                {
                    IsMouseOverNoDrag = (bool)e.NewValue;
                }
                else
                {
                    IsMouseOverNoDrag = false;
                }
            }

            base.OnPropertyChanged(e);
        }
        #endregion // Protected methods
    }
}
