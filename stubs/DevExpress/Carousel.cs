// Stand-in for DevExpress's WPF carousel v12.2: only what this project's XAML and code use, built on WPF's ItemsControl.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/carousel", "DevExpress.Xpf.Carousel")]

namespace DevExpress.Xpf.Carousel
{
    public class CarouselItemsControl : ItemsControl
    {
        static CarouselItemsControl()
        {
            var itemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(CarouselPanel)));
            itemsPanel.Seal();
            ItemsPanelProperty.OverrideMetadata(typeof(CarouselItemsControl), new FrameworkPropertyMetadata(itemsPanel));
        }

        /// <summary>
        /// The panel that hosts the items; null until the control has made it.
        /// </summary>
        public CarouselPanel Carousel { get; internal set; }
    }

    /// <summary>
    /// Shows the active item at ItemSize; the others stand beside it in order, out of view.
    /// </summary>
    public class CarouselPanel : Panel
    {
        public static readonly DependencyProperty ActiveItemIndexProperty = DependencyProperty.Register("ActiveItemIndex", typeof(int), typeof(CarouselPanel),
            new FrameworkPropertyMetadata(0, FrameworkPropertyMetadataOptions.AffectsArrange));

        public static readonly DependencyProperty ItemSizeProperty = DependencyProperty.Register("ItemSize", typeof(Size), typeof(CarouselPanel),
            new FrameworkPropertyMetadata(new Size(), FrameworkPropertyMetadataOptions.AffectsMeasure));

        public CarouselPanel()
        {
            ClipToBounds = true;
        }

        public int ActiveItemIndex
        {
            get { return (int)GetValue(ActiveItemIndexProperty); }
            set { SetValue(ActiveItemIndexProperty, value); }
        }

        public Size ItemSize
        {
            get { return (Size)GetValue(ItemSizeProperty); }
            set { SetValue(ItemSizeProperty, value); }
        }

        /// <summary>
        /// Makes the item at that index, kept within the items, the active one.
        /// </summary>
        public void MoveTo(int index)
        {
            ActiveItemIndex = Math.Max(0, Math.Min(index, InternalChildren.Count - 1));
        }

        public void MoveNext()
        {
            MoveTo(ActiveItemIndex + 1);
        }

        public void MovePrev()
        {
            MoveTo(ActiveItemIndex - 1);
        }

        public void MoveFirstPage()
        {
            MoveTo(0);
        }

        protected override void OnIsItemsHostChanged(bool oldIsItemsHost, bool newIsItemsHost)
        {
            base.OnIsItemsHostChanged(oldIsItemsHost, newIsItemsHost);
            var owner = ItemsControl.GetItemsOwner(this) as CarouselItemsControl;
            if (owner != null)
            {
                owner.Carousel = newIsItemsHost ? this : null;
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(ItemSize);
            }
            return ItemSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            for (int index = 0; index < InternalChildren.Count; index++)
            {
                InternalChildren[index].Arrange(new Rect(new Point((index - ActiveItemIndex) * ItemSize.Width, 0), ItemSize));
            }
            return finalSize;
        }
    }
}
