/*
 * A radio-button tile for a zone group that also serves as a drop target, exposing state flags as
 * dependency properties for templates and bindings. While a DragDropDataHolder with a valid zone
 * item is over a tile whose IsCompatibleVisible is true, IsDragOver is set and the drag adorner on
 * the main window's content is enabled and moved to follow the pointer. An invalid item disables
 * that adorner instead. A drop plays the dragged item on the DataContext's group, using the
 * add-to-queue-end descriptor when Shift alone is held. IsMouseOverNoDrag mirrors IsMouseOver but
 * stays false while a drag is over the tile.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Zones
{
    public partial class ZoneGroupControl : RadioButton
    {
        /// <summary>
        /// Defaults: IsCompatible and IsCompatibleVisible start true and ModelName starts empty;
        /// every other flag starts false.
        /// </summary>
        public static readonly DependencyProperty IsDragOverProperty = DependencyProperty.Register("IsDragOver", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsMouseOverNoDragProperty = DependencyProperty.Register("IsMouseOverNoDrag", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsNoMusicProperty = DependencyProperty.Register("IsNoMusic", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty ModelNameProperty = DependencyProperty.Register("ModelName", typeof(string), typeof(ZoneGroupControl), new UIPropertyMetadata(string.Empty));
        public static readonly DependencyProperty IsCompatibleProperty = DependencyProperty.Register("IsCompatible", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(true));
        /// <summary>
        /// Every drag handler here checks IsCompatibleVisible, not IsCompatible.
        /// </summary>
        public static readonly DependencyProperty IsCompatibleVisibleProperty = DependencyProperty.Register("IsCompatibleVisible", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(true));
        public static readonly DependencyProperty IsUnbondedSUBProperty = DependencyProperty.Register("IsUnbondedSUB", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsPlayingTVAudioProperty = DependencyProperty.Register("IsPlayingTVAudio", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsUnusedProperty = DependencyProperty.Register("IsUnused", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsUnregisteredProperty = DependencyProperty.Register("IsUnregistered", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty NeedsUpdateProperty = DependencyProperty.Register("NeedsUpdate", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));
        public static readonly DependencyProperty IsParentKeyboardFocusedProperty = DependencyProperty.Register("IsParentKeyboardFocused", typeof(bool), typeof(ZoneGroupControl), new UIPropertyMetadata(false));

        public ZoneGroupControl()
        {
            this.InitializeComponent();    
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            // Scrolls the newly checked tile into view before the base call raises Checked.
            this.BringIntoView();
            base.OnChecked(e);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            // Data that is not a DragDropDataHolder passes straight to the base handler with no
            // change to the adorner or IsDragOver.
            DragDropDataHolder holder = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (holder != null)
            {
                // The adorner is attached to the main window's content, not to this tile, so its
                // layer is looked up there; only the first adorner is taken, and only if it is a
                // DragDropAdorner.
                UIElement adorned = Application.Current.MainWindow.Content as UIElement;

                DragDropAdorner adorner = null;
                Adorner[] adorners = AdornerLayer.GetAdornerLayer(adorned).GetAdorners(adorned);
                if (adorners != null && adorners.Length > 0 && adorners[0] != null)
                {
                    adorner = adorners[0] as DragDropAdorner;
                }

                if (holder.IsValidZoneItem && this.IsCompatibleVisible)
                {
                    if (adorner != null)
                    {
                        adorner.Enable();
                    }

                    this.IsDragOver = true;
                }
                else
                {
                    // Disable is called only if the adorner is not already disabled, and
                    // IsDragOver is left as it was.
                    if (adorner != null && !adorner.Disabled)
                    {
                        adorner.Disable();
                    }
                }
            }

            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            // Cleared whatever was being dragged.
            this.IsDragOver = false;
            base.OnDragLeave(e);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            // Cleared before anything else so the highlight goes away even when the drop is not
            // used.
            this.IsDragOver = false;
            DragDropDataHolder holder = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (holder != null)
            {
                if (holder.IsValidZoneItem && this.IsCompatibleVisible)
                {
                    ZoneGroupViewModel zoneGroup = this.DataContext as ZoneGroupViewModel;
                    if (zoneGroup != null)
                    {
                        // Shift must be the only modifier held, so Shift+Ctrl uses the play-now
                        // descriptor. If Shift is held but AddToQueueEndDescriptor is null,
                        // PlayNowDescriptor is used.
                        if (Keyboard.Modifiers == ModifierKeys.Shift && holder.AddToQueueEndDescriptor != null)
                        {
                            zoneGroup.PlayNow(holder.AddToQueueEndDescriptor);
                        }
                        else if (holder.PlayNowDescriptor != null)
                        {
                            zoneGroup.PlayNow(holder.PlayNowDescriptor);
                        }
                    }

                    // Marked handled for any valid item over a tile with IsCompatibleVisible true,
                    // even when there is no group in DataContext or no descriptor.
                    e.Handled = true;
                }
            }

            base.OnDrop(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            DragDropDataHolder holder = e.Data.GetData(typeof(DragDropDataHolder)) as DragDropDataHolder;
            if (holder != null)
            {
                if (holder.IsValidZoneItem && this.IsCompatibleVisible)
                {
                    // Written only when not already set; this restores the highlight on any move
                    // over the tile.
                    if (!this.IsDragOver)
                    {
                        this.IsDragOver = true;
                    }

                    UIElement adorned = Application.Current.MainWindow.Content as UIElement;
                    DragDropAdorner adorner = null;
                    Adorner[] adorners = AdornerLayer.GetAdornerLayer(adorned).GetAdorners(adorned);
                    if (adorners != null && adorners.Length > 0 && adorners[0] != null)
                    {
                        adorner = adorners[0] as DragDropAdorner;
                    }

                    // The position is taken relative to the main window content, which the adorner
                    // belongs to, so the offsets are in its coordinates. Example: a pointer at
                    // (240, 96) in that content sets the offsets to 240 and 96.
                    System.Windows.Point mouseLocation = e.GetPosition(adorned);

                    if (adorner != null)
                    {
                        adorner.HorizontalOffset = mouseLocation.X;
                        adorner.VerticalOffset = mouseLocation.Y;
                    }

                    // Only valid items are marked handled; anything else reaches the base handler
                    // with Handled unchanged.
                    e.Handled = true;
                }
            }

            base.OnDragOver(e);
        }

        /// <summary>
        /// Only the drag handlers set this, and OnPropertyChanged reads it to decide
        /// IsMouseOverNoDrag.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsDragOver
        {
            get { return this.SafeGetValue<bool>(IsDragOverProperty); }
            set { this.SetValue(IsDragOverProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsMouseOverNoDrag
        {
            get { return this.SafeGetValue<bool>(IsMouseOverNoDragProperty); }
            set { this.SetValue(IsMouseOverNoDragProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsNoMusic
        {
            get { return this.SafeGetValue<bool>(IsNoMusicProperty); }
            set { this.SetValue(IsNoMusicProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCompatible
        {
            get { return this.SafeGetValue<bool>(IsCompatibleProperty); }
            set { this.SetValue(IsCompatibleProperty, value); }
        }

        /// <summary>
        /// When false, drags are never highlighted or accepted, and DragEnter disables the adorner
        /// for a holder.
        /// </summary>
        [Localizability(LocalizationCategory.Ignore)]
        public bool IsCompatibleVisible
        {
            get { return this.SafeGetValue<bool>(IsCompatibleVisibleProperty); }
            set { this.SetValue(IsCompatibleVisibleProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsPlayingTVAudio
        {
            get { return this.SafeGetValue<bool>(IsPlayingTVAudioProperty); }
            set { this.SetValue(IsPlayingTVAudioProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsUnbondedSUB
        {
            get { return (bool)this.GetValue(IsUnbondedSUBProperty); }
            set { this.SetValue(IsUnbondedSUBProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsUnused
        {
            get { return (bool)this.GetValue(IsUnusedProperty); }
            set { this.SetValue(IsUnusedProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsUnregistered
        {
            get { return (bool)this.GetValue(IsUnregisteredProperty); }
            set { this.SetValue(IsUnregisteredProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool NeedsUpdate
        {
            get { return (bool)this.GetValue(NeedsUpdateProperty); }
            set { this.SetValue(NeedsUpdateProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public string ModelName
        {
            get { return this.SafeGetValue<string>(ModelNameProperty); }
            set { this.SetValue(ModelNameProperty, value); }
        }

        [Localizability(LocalizationCategory.Ignore)]
        public bool IsParentKeyboardFocused
        {
            get { return this.SafeGetValue<bool>(IsParentKeyboardFocusedProperty); }
            set { this.SetValue(IsParentKeyboardFocusedProperty, value); }
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) 
        {
            // When IsMouseOver changes, IsMouseOverNoDrag takes the new value if no drag is over
            // the tile, and false otherwise. Example: if the pointer enters during a drag, it
            // stays false and is not recomputed when IsDragOver later clears, only at the next
            // IsMouseOver change.
            if (e.Property == IsMouseOverProperty)
            {
                if (this.IsDragOver == false)
                {
                    this.IsMouseOverNoDrag = (bool)e.NewValue;
                }
                else
                {
                    this.IsMouseOverNoDrag = false;
                }
            } 

            base.OnPropertyChanged(e);
        }
    }
}
