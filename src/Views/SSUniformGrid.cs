using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Collections;
using System.Collections.Specialized;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    public class SSUniformGrid : UniformGrid
    {
        public static readonly DependencyProperty SourceItemsProperty;
        static SSUniformGrid()
        {
            // The change callback wires up collection notifications each time SourceItems is
            // assigned.
            SourceItemsProperty = 
                DependencyProperty.Register("SourceItems", typeof(IEnumerable<object>), typeof(SSUniformGrid), new PropertyMetadata(ItemsSourceChange));
        }    
        
        public IEnumerable<object> SourceItems
        {
            get { return (IEnumerable<object>)GetValue(SourceItemsProperty); }
            set { SetValue(SourceItemsProperty, value); }
        }

        private static void ItemsSourceChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var element = d as SSUniformGrid;
            if (element != null)
            {
                // Either value may lack INotifyCollectionChanged. Such a collection is neither
                // hooked nor unhooked, and its items are never added.
                var old = e.OldValue as INotifyCollectionChanged;
                var newInotifyCollectionChanged = e.NewValue as INotifyCollectionChanged;
                if (old != null)
                {
                    // Unhook from the old collection and remove its children.
                    old.CollectionChanged -= element.OnItemsCollectionChanged;
                    element.Children.Clear();
                }

                if (newInotifyCollectionChanged != null)
                {
                    // Hook up to the new collection.
                    newInotifyCollectionChanged.CollectionChanged += element.OnItemsCollectionChanged;

                    // Add the items of the new collection as child items every time we assign a new collection. 
                    // Although this might not be what the user wants in all cases, it extends the behaviour of a normal ItemsSource
                    foreach (var item in e.NewValue as IEnumerable<object>)
                    {
                        // Items go into Children in enumeration order, which sets their cell
                        // order.
                        element.Children.Add(item as UIElement);
                    }
                }
            }
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (object obj in e.NewItems)
                    {
                        var element = obj as UIElement;
                        // The Contains check keeps an element from being added twice when it is
                        // already a child.
                        if (!this.Children.Contains(element))
                        {
                            this.Children.Add(element);
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Items are cast to UIElement here, so a non-UIElement old item throws.
                    foreach (UIElement element in e.OldItems)
                    {
                        // Removing an item that is not a child is skipped.
                        if (this.Children.Contains(element))
                        {
                            this.Children.Remove(element);
                        }
                    }
                    break;
                // Replace and Move leave Children as they are.
                case NotifyCollectionChangedAction.Replace:
                    //Not required
                    break;
                case NotifyCollectionChangedAction.Move:
                    //Not required
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // The children are rebuilt from the source as it now stands.
                    this.Children.Clear();
                    foreach (var item in SourceItems)
                    {
                        this.Children.Add(item as UIElement);
                    }
                    break;
            }
        }
    }
}
