/*
 * Shows a collection of items as pages in a DevExpress carousel. Each page is a stack of clickable
 * cards followed by a "Show all servers" link, and arrow images move between pages. Setting
 * CarouselItemSource subscribes to the collection's change events and rebuilds every page through
 * CreateItems, which splits the items by EachPageItemsCount and builds each card with
 * GenerateButtonItem. FActivePageIndex tracks the shown page alongside the carousel, and each
 * navigation or rebuild ends in EndisableNextButton, which sets the arrow state and resizes the
 * carousel to the active page's card count. Clicks, right-click deletion and the links pass an
 * item or null to bound ICommand properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Carousel;
using Quest.Tuning.Common.Presentation;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    /// <summary>
    ///     Interaction logic for ucPageList.xaml
    /// </summary>
    public partial class ucPageList : UserControl
    {
        /// <summary>
        /// Gap below each card. AjustCarouseItemSize counts it once per card plus once more, so the
        /// card margin and the height formula must use the same value.
        /// </summary>
        private const int C_ItemMargin = 10;
        /// <summary>
        /// Tag markers for a card's three text blocks. The hover handlers find the profile line by
        /// comparing its Tag text with C_lblProfile.
        /// </summary>
        private const String C_lblName = "LableName";
        private const String C_lblSerchTime = "SerchTime";
        private const String C_lblProfile = "Profile";
        /// <summary>
        /// Page count from the last rebuild that found items. A rebuild with no items leaves it
        /// unchanged.
        /// </summary>
        private Int32 FTotalPage;
        /// <summary>
        /// Active page captured before a Remove rebuild, so the position can be restored
        /// afterwards.
        /// </summary>
        private Int32 FpreviousActivePageIndex;
        /// <summary>
        /// Zero-based page treated as shown. It is kept in step with the carousel by the arrow and
        /// collection-change handlers, and the arrows clamp it to 0..FTotalPage-1.
        /// </summary>
        private Int32 FActivePageIndex;
        /// <summary>
        /// Card last right-clicked; its Tag is the item handed to the delete commands. It is null
        /// after right-clicking something that is not a card.
        /// </summary>
        private Label FMouseRightClickData;
        /// <summary>
        /// One Grid per page in page order, so FActivePageIndex indexes it directly.
        /// </summary>
        private List<Grid> FSourceGrid;
        /// <summary>
        /// Card background when the pointer is off the card; it is applied at creation and on mouse
        /// leave.
        /// </summary>
        private readonly SolidColorBrush FbackGroundBrush = new SolidColorBrush(Color.FromRgb(208, 224, 248));
        private readonly SolidColorBrush FMouseOverbackGroundBrush = new SolidColorBrush(Color.FromRgb(235, 241, 252));
        private readonly SolidColorBrush FBorderBrush = new SolidColorBrush(Color.FromRgb(169, 197, 238));
        private readonly SolidColorBrush FProfileBrush = new SolidColorBrush(Color.FromRgb(127, 127, 127));

        public ucPageList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Executed by the context menu's delete item with the right-clicked card's item.
        /// </summary>
        public ICommand DeleteGroupCommand
        {
            get { return (ICommand) GetValue(DeleteGroupCommandProperty); }
            set { SetValue(DeleteGroupCommandProperty, value); }
        }

        public ICommand RenameGroupCommand
        {
            get { return (ICommand) GetValue(RenameGroupCommandProperty); }
            set { SetValue(RenameGroupCommandProperty, value); }
        }

        /// <summary>
        /// CanExecute of this command, given the right-clicked item, enables or disables the delete
        /// menu item when the menu opens. The command is only queried here, never executed.
        /// </summary>
        public ICommand DeleteGroupContextMenuOpening
        {
            get { return (ICommand) GetValue(DeleteGroupContextMenuOpeningProperty); }
            set { SetValue(DeleteGroupContextMenuOpeningProperty, value); }
        }

        /// <summary>
        /// Executed with a card's item when the card gets a left button press.
        /// </summary>
        public ICommand ButtonClickCommand
        {
            get { return (ICommand) GetValue(ButtonClickCommandProperty); }
            set { SetValue(ButtonClickCommandProperty, value); }
        }

        /// <summary>
        /// Executed with null by the link at the foot of every page.
        /// </summary>
        public ICommand ShowAllServerCommand
        {
            get { return (ICommand) GetValue(ShowAllServerCommandProperty); }
            set { SetValue(ShowAllServerCommandProperty, value); }
        }

        /// <summary>
        /// Executed with null from Hyperlink_Click_1.
        /// </summary>
        public ICommand LinkClickCommand
        {
            get { return (ICommand) GetValue(LinkClickCommandProperty); }
            set { SetValue(LinkClickCommandProperty, value); }
        }

        /// <summary>
        /// Cards per page. It is read only during a rebuild, so changing it alone does not re-page,
        /// and zero or less makes CreateItems show the empty prompt.
        /// </summary>
        public Int32 EachPageItemsCount
        {
            get { return (Int32) GetValue(EachPageItemsCountProperty); }
            set { SetValue(EachPageItemsCountProperty, value); }
        }


        /// <summary>
        /// Property path on each item for a card's bold first line. The three path properties are
        /// read when cards are built, so later changes affect only later rebuilds.
        /// </summary>
        public String DisPlayFiledNameLeft
        {
            get { return (String) GetValue(DisPlayFiledNameLeftProperty); }
            set { SetValue(DisPlayFiledNameLeftProperty, value); }
        }

        /// <summary>
        /// Path for the third line, which shows only while the pointer is over the card.
        /// </summary>
        public String DisplayFiledNameLeftBottom
        {
            get { return (String) GetValue(DisplayFiledNameLeftBottomProperty); }
            set { SetValue(DisplayFiledNameLeftBottomProperty, value); }
        }

        /// <summary>
        /// Path for the smaller second line.
        /// </summary>
        public String DisPlayFiledNameRight
        {
            get { return (String) GetValue(DisPlayFiledNameRightProperty); }
            set { SetValue(DisPlayFiledNameRightProperty, value); }
        }


        public Int32 VisibleNavigateItems
        {
            get { return (Int32) GetValue(VisibleNavigateItemsProperty); }
            set { SetValue(VisibleNavigateItemsProperty, value); }
        }

        /// <summary>
        /// Setting this runs OnItemsChanged, which builds the pages and follows later changes to
        /// the collection.
        /// </summary>
        public IEnumerable<Object> CarouselItemSource
        {
            get { return (IEnumerable<Object>) GetValue(CarouselItemSourceProperty); }
            set { SetValue(CarouselItemSourceProperty, value); }
        }

        /// <summary>
        /// Moves the collection-change subscription from the old source to the new one, so a
        /// replaced collection no longer triggers rebuilds, and then builds pages for the new
        /// source at once.
        /// </summary>
        private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var uc = d as ucPageList;
            if (uc != null)
            {
                var oldValue = e.OldValue as INotifyCollectionChanged;
                var newValue = e.NewValue as INotifyCollectionChanged;
                if (oldValue != null)
                {
                    oldValue.CollectionChanged -= uc.OnItemsCollectionChanged;
                }
                if (newValue != null)
                {
                    newValue.CollectionChanged += uc.OnItemsCollectionChanged;
                    uc.CreateItems(e.NewValue as IEnumerable<Object>);
                }
                else if (e.NewValue == null)
                {
                    // A null source clears the carousel and shows the prompt.
                    uc.CreateItems(null);
                }
            }
        }

        /// <summary>
        /// Each handled change rebuilds all pages and then restores a position. Add shows the last
        /// page, Remove keeps the current page if it still exists, and Reset stays on the first
        /// page where CreateItems leaves it. Other actions are not handled.
        /// </summary>
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    CreateItems(CarouselItemSource);
                    // For example, 7 items at 3 per page give 3 pages, so the index becomes 2.
                    FActivePageIndex = FTotalPage - 1;
                    if (carouseControl.Carousel != null)
                    {
                        carouseControl.Carousel.ActiveItemIndex = FActivePageIndex;
                        carouseControl.Carousel.MoveTo(FActivePageIndex);
                    }
                    // CreateItems already ran this with index 0; this second call sets the arrows
                    // and size for the last page.
                    EndisableNextButton();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    // Saved first because CreateItems resets FActivePageIndex to 0 when the
                    // carousel exists.
                    FpreviousActivePageIndex = FActivePageIndex;
                    CreateItems(CarouselItemSource);
                    if (carouseControl.Carousel != null)
                    {
                        // Steps back at most one page. From index 2 of 3 pages, a removal that
                        // leaves 2 pages gives 3 > 2, so the index becomes 1; if 3 pages remain it
                        // stays 2.
                        if ((FpreviousActivePageIndex + 1) <= FTotalPage)
                        {
                            FActivePageIndex = FpreviousActivePageIndex;
                        }
                        else
                        {
                            FActivePageIndex = FpreviousActivePageIndex - 1;
                        }
                        carouseControl.Carousel.ActiveItemIndex = FActivePageIndex;
                        carouseControl.Carousel.MoveTo(FActivePageIndex);
                        EndisableNextButton();
                    }
                    break;
                case NotifyCollectionChangedAction.Reset:
                    CreateItems(CarouselItemSource);
                    break;
            }
        }

        /// <summary>
        /// Width and height given to each card, and the base of the carousel size computed in
        /// AjustCarouseItemSize.
        /// </summary>
        public Size ItemSize
        {
            get { return (Size) GetValue(ItemSizeProperty); }
            set { SetValue(ItemSizeProperty, value); }
        }

        //计算总页数

        private Int32 CalcTotalPage(int aTotalRowCount)
        {
            // Ceiling division: 7 items at 3 per page gives 7/3 = 2 with remainder 1, so 3 pages,
            // while 6 items give exactly 2.
            Int32 Result;

            // Zero pages for no rows or a non-positive page size, which also avoids a division by
            // zero.
            if ((aTotalRowCount <= 0) || (EachPageItemsCount <= 0))
            {
                return 0;
            }

            //整除之后还有剩余则加1页
            Result = aTotalRowCount/EachPageItemsCount;
            if (aTotalRowCount%EachPageItemsCount != 0)
            {
                Result++;
            }

            return Result;
        }

        /// <summary>
        /// Counts by enumerating the whole sequence. CreateItems enumerates its source this way
        /// twice and once more to fill its queue.
        /// </summary>
        private Int32 GetCount(IEnumerable<Object> aList)
        {
            Int32 Result = 0;
            foreach (object item in aList)
            {
                Result++;
            }
            return Result;
        }


        /// <summary>
        /// Builds one card: a bordered Label whose Tag is the item and whose content is a five-row
        /// Grid. Rows 0 and 4 keep the default star height and share the leftover space above and
        /// below the three auto rows, which centers the text vertically.
        /// </summary>
        private Label GenerateButtonItem(object aData)
        {
            var myGrid = new Grid();
            var row0 = new RowDefinition();
            var row1 = new RowDefinition();
            var row2 = new RowDefinition();

            var Profilerow = new RowDefinition();
            var blank = new RowDefinition();
            row1.Height = GridLength.Auto;
            row2.Height = GridLength.Auto;
            Profilerow.Height = GridLength.Auto;
            myGrid.RowDefinitions.Add(row0);
            myGrid.RowDefinitions.Add(row1);
            myGrid.RowDefinitions.Add(row2);
            myGrid.RowDefinitions.Add(Profilerow);
            myGrid.RowDefinitions.Add(blank);
            var lblName = new TextBlock
                              {
                                  Margin = new Thickness(24, 0, 0, 0),
                                  FontSize = 13.33,
                                  FontWeight = FontWeights.Bold,
                                  Tag = C_lblName,
                              };
            // The binding's Source is the item itself, so the text does not depend on any
            // DataContext.
            lblName.SetBinding(TextBlock.TextProperty, new Binding(DisPlayFiledNameLeft) {Source = aData});
            Grid.SetRow(lblName, 1);


            var lblSerchTime = new TextBlock
                                    {
                                        FontSize = 11,
                                        Margin = new Thickness(25, 0, 0, 0),
                                        Tag = C_lblSerchTime,
                                    };
            lblSerchTime.SetBinding(TextBlock.TextProperty,
                                    new Binding(DisPlayFiledNameRight) {Source = aData});
            Grid.SetRow(lblSerchTime, 2);

            // Hidden rather than Collapsed keeps the auto row's height reserved, so showing this
            // line on hover does not shift the card's other text.
            var lblProfile = new TextBlock
                                  {
                                      Foreground = FProfileBrush,
                                      FontSize = 11,
                                      Visibility = Visibility.Hidden,
                                      Margin = new Thickness(24, 0, 0, 0),
                                      Tag = C_lblProfile
                                  };
            lblProfile.SetBinding(TextBlock.TextProperty,
                                  new Binding(DisplayFiledNameLeftBottom) {Source = aData});
            Grid.SetRow(lblProfile, 3);

            myGrid.Children.Add(lblName);
            myGrid.Children.Add(lblSerchTime);
            myGrid.Children.Add(lblProfile);

            // Tag holds the item, which the click and delete handlers pass to their commands.
            var tempButton = new Label
                                 {
                                     Padding = new Thickness(3),
                                     BorderBrush = FBorderBrush,
                                     BorderThickness = new Thickness(1),
                                     Cursor = Cursors.Hand,
                                     Tag = aData
                                 };
            tempButton.MouseLeftButtonDown += tempButton_Click;
            tempButton.MouseRightButtonDown += tempButton_MouseRightButtonDown;
            tempButton.MouseEnter += tempButton_MouseEnter;
            tempButton.MouseLeave += tempButton_MouseLeave;
            // Size is fixed from ItemSize at build time.
            tempButton.Width = ItemSize.Width;
            tempButton.Height = ItemSize.Height;
            tempButton.HorizontalContentAlignment = HorizontalAlignment.Stretch;
            tempButton.VerticalContentAlignment = VerticalAlignment.Stretch;
            tempButton.Content = myGrid;
            return tempButton;
        }


        /// <summary>
        /// Restores the normal background and hides the profile line, found by its Tag marker among
        /// the card's children.
        /// </summary>
        private void tempButton_MouseLeave(object sender, MouseEventArgs e)
        {
            var label = (Label) sender;
            if (label != null)
            {
                label.Background = FbackGroundBrush;
                var itemgrid = label.Content as Grid;
                if (itemgrid != null)
                {
                    foreach (UIElement element in itemgrid.Children)
                    {
                        var txtBlock = element as TextBlock;
                        if (txtBlock != null)
                        {
                            if (txtBlock.Tag != null && txtBlock.Tag.ToString() == C_lblProfile)
                            {
                                txtBlock.Visibility = Visibility.Hidden;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of the leave handler: hover background and the profile line made visible.
        /// </summary>
        private void tempButton_MouseEnter(object sender, MouseEventArgs e)
        {
            var label = (Label) sender;
            if (label != null)
            {
                label.Background = FMouseOverbackGroundBrush;
                var itemgrid = label.Content as Grid;
                if (itemgrid != null)
                {
                    foreach (UIElement element in itemgrid.Children)
                    {
                        var txtBlock = element as TextBlock;
                        if (txtBlock != null)
                        {
                            if (txtBlock.Tag != null && txtBlock.Tag.ToString() == C_lblProfile)
                            {
                                txtBlock.Visibility = Visibility.Visible;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the cards and each page's link. A card records itself and attaches
        /// carousePopup to the carousel; the link is not a Label, so it clears both, and
        /// right-clicking it shows no menu and leaves no delete target.
        /// </summary>
        void tempButton_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is Label)
            {
                FMouseRightClickData = (Label) sender;
                carouseControl.ContextMenu = carousePopup;
            }
            else
            {
                FMouseRightClickData = null;
                carouseControl.ContextMenu = null;
            }
        }

        /// <summary>
        /// Wired to the left button press, not a full click; it sends the card's item.
        /// </summary>
        void tempButton_Click(object sender, RoutedEventArgs e)
        {
            if (ButtonClickCommand != null)
            {
                var label = (Label) sender;
                ButtonClickCommand.Execute(label.Tag);
            }
        }

        /// <summary>
        /// Rebuilds all pages. The items go into a queue, and each page dequeues up to
        /// EachPageItemsCount cards and ends with one link, so a page's children are its cards
        /// followed by the link. The page list then goes to the carousel, which returns to the
        /// first page before the arrows and size are refreshed.
        /// </summary>
        private void CreateItems(IEnumerable<Object> aSessionList)
        {
            // An empty or null list, or a page size of zero or less, clears the carousel, hides
            // the arrows and restores the first-use prompt. The index and page fields keep their
            // old values.
            if (aSessionList == null || GetCount(aSessionList) <= 0 || EachPageItemsCount <= 0)
            {
                carouseControl.ItemsSource = null;
                previousButton.Visibility = Visibility.Collapsed;
                nextButton.Visibility = Visibility.Collapsed;
                runtext.Text = "Select a server to find SQL";
                return;
            }
            // A non-empty list switches the prompt to its second text.
            runtext.Text = "Find SQL in another server";
            var queue = new Queue<object>();
            foreach (object session in aSessionList)
            {
                queue.Enqueue(session);
            }

            // Replaced on every rebuild, dropping the previous pages.
            FSourceGrid = new List<Grid>();
            FTotalPage = CalcTotalPage(GetCount(aSessionList));
            for (int outIndex = 0; outIndex < FTotalPage; outIndex++)
            {
                // Row 0 comes from this extra auto row, and each card adds one more. Cards occupy
                // rows 0..n-1 and the link row n, so n cards need exactly n + 1 rows; for 3 cards
                // that is rows 0 to 2 for cards, the link in row 3, and 4 definitions.
                var outGrid = new Grid();
                var outRow = new RowDefinition();
                outRow.Height = GridLength.Auto;
                outGrid.RowDefinitions.Add(outRow);
                outGrid.Margin = new Thickness(0, 20, 0, 0);
                for (int innerIndex = 0; innerIndex < EachPageItemsCount; innerIndex++)
                {
                    // Only the last page can run out of items; with 7 items at 3 per page it gets
                    // one card.
                    if (queue.Count > 0)
                    {
                        var innerRow = new RowDefinition();
                        innerRow.Height = GridLength.Auto;
                        outGrid.RowDefinitions.Add(innerRow);
                        var item = queue.Dequeue();
                        var tempButton = GenerateButtonItem(item);
                        tempButton.Background = FbackGroundBrush;
                        tempButton.BorderThickness = new Thickness(1);
                        tempButton.Margin = new Thickness(0, 0, 0, C_ItemMargin);
                        Grid.SetRow(tempButton, innerIndex);
                        outGrid.Children.Add(tempButton);
                    }
                }

                var allServerLink = new Hyperlink();
                allServerLink.TextDecorations = TextDecorations.Underline;
                allServerLink.FontSize = 11;
                allServerLink.Inlines.Add("Show all servers");
                allServerLink.Click += showAllServer_Click;
                allServerLink.MouseRightButtonDown += tempButton_MouseRightButtonDown;

                var tempBlock = new TextBlock();


                tempBlock.Padding = new Thickness(3, 0, 0, 0);
                tempBlock.Inlines.Add(allServerLink);
                // Children.Count equals the card count here, which places the link in the row
                // after the last card.
                Grid.SetRow(tempBlock, outGrid.Children.Count);
                outGrid.Children.Add(tempBlock);
                FSourceGrid.Add(outGrid);
            }
            carouseControl.ItemsSource = FSourceGrid;
            // Until the carousel instance exists, FActivePageIndex keeps its previous value.
            if (carouseControl.Carousel != null)
            {
                FActivePageIndex = 0;
                carouseControl.Carousel.ActiveItemIndex = 0;
                carouseControl.Carousel.MoveFirstPage();
            }

            // Visibility follows the page count, and the enabled state follows the index.
            // EndisableNextButton also resizes, so the next call repeats that with the same count.
            VisibileNextButton();
            EndisableNextButton();
            AjustCarouseItemSize(GetCurrentPageVisibleItemCount());
        }

        /// <summary>
        /// Subtracts one for the link that ends every page, giving the card count of the active
        /// page, or of page 0 before the carousel exists, and 0 when there are no pages.
        /// </summary>
        public int GetCurrentPageVisibleItemCount()
        {
            if (FSourceGrid == null || FSourceGrid.Count <= 0)
                return 0;
            if (carouseControl.Carousel == null)
                return FSourceGrid[0].Children.Count - 1;
            return FSourceGrid[FActivePageIndex].Children.Count - 1;
        }

        void showAllServer_Click(object sender, RoutedEventArgs e)
        {
            if (ShowAllServerCommand != null)
            {
                ShowAllServerCommand.Execute(null);
            }
        }


        /// <summary>
        /// Sizes a carousel item to fit one page: card heights, one margin per card plus one, the
        /// header height and 12 more units. For example, three 50-unit cards and a 30-unit header
        /// give 150 + 40 + 30 + 12 = 232, and 200-wide cards give 206. The mainGrid minimums
        /// follow, and nothing happens before the carousel exists.
        /// </summary>
        private void AjustCarouseItemSize(int pageItemCount)
        {
            if (carouseControl.Carousel != null)
            {
                var nItemHeight = ItemSize.Height*pageItemCount + (pageItemCount + 1)*C_ItemMargin + headerGrid.ActualHeight +
                                  12.0;
                var nItemWidth = ItemSize.Width + 6;
                var fItemSize = new Size(nItemWidth, nItemHeight);
                carouseControl.Carousel.ItemSize = fItemSize;
                mainGrid.MinWidth = fItemSize.Width;
                mainGrid.MinHeight = fItemSize.Height;
            }
        }

        /// <summary>
        /// headerGrid.ActualHeight is zero until layout has run, so the size is recomputed once the
        /// control has loaded; this is skipped in the designer.
        /// </summary>
        private void UserControl_LoadedCompleted(object sender, RoutedEventArgs e)
        {
            if (!UIHelper.IsInDesignMode)
            {
                AjustCarouseItemSize(GetCurrentPageVisibleItemCount());
            }
        }

        /// <summary>
        /// Deletes the card recorded by the last right-click, if any.
        /// </summary>
        private void MenuItem_btnDelete(object sender, RoutedEventArgs e)
        {
            if (FMouseRightClickData != null && DeleteGroupCommand != null)
            {
                DeleteGroupCommand.Execute(FMouseRightClickData.Tag);
            }
        }

        /// <summary>
        /// Arrows appear only with 2 or more pages; with one page both collapse.
        /// </summary>
        public void VisibileNextButton()
        {
            if (FTotalPage >= 2)
            {
                previousButton.Visibility = Visibility.Visible;
                nextButton.Visibility = Visibility.Visible;
            }
            else
            {
                previousButton.Visibility = Visibility.Collapsed;
                nextButton.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Previous is enabled above page 0 and next below the last page, so index 0 of 3 pages
        /// enables only next and a single page disables both. The images swap to match, and the
        /// carousel is resized for the active page, which may hold fewer cards on the last page.
        /// </summary>
        public void EndisableNextButton()
        {
            bool Left = FActivePageIndex > 0;
            bool Right = FActivePageIndex < FTotalPage - 1;

            // Pack URIs into this assembly's Images folder; new bitmaps are created on every call.
            var leftEnabledImage = new BitmapImage(new Uri("/Quest.Tuning.SQLSvr.Presentation.Common;component/Images/qso_left.png", UriKind.Relative));
            var rightEnabledImage = new BitmapImage(new Uri("/Quest.Tuning.SQLSvr.Presentation.Common;component/Images/qso_right.png", UriKind.Relative));

            var leftDisabledImage = new BitmapImage(new Uri("/Quest.Tuning.SQLSvr.Presentation.Common;component/Images/qso_left_disable.png", UriKind.Relative));
            var rightDisabledImage = new BitmapImage(new Uri("/Quest.Tuning.SQLSvr.Presentation.Common;component/Images/qso_right_disable.png", UriKind.Relative));

            previousButton.IsEnabled = Left;
            nextButton.IsEnabled = Right;
            previousButton.Source = previousButton.IsEnabled ? leftEnabledImage : leftDisabledImage;
            nextButton.Source = nextButton.IsEnabled ? rightEnabledImage : rightDisabledImage;
            AjustCarouseItemSize(GetCurrentPageVisibleItemCount());
        }

        /// <summary>
        /// Moves the carousel back a page and clamps the index at 0. The arrow is disabled on the
        /// first page, and disabled elements receive no mouse input.
        /// </summary>
        private void Image_MouseLeftButtonDown_Left(object sender, MouseButtonEventArgs e)
        {
            if (carouseControl.Carousel != null)
            {
                FActivePageIndex--;
                carouseControl.Carousel.MovePrev();
                if (FActivePageIndex < 0)
                {
                    FActivePageIndex = 0;
                }
                EndisableNextButton();
            }
        }

        /// <summary>
        /// Moves the carousel forward a page and clamps the index at the last page.
        /// </summary>
        private void Image_MouseLeftButtonDown_Right(object sender, MouseButtonEventArgs e)
        {
            if (carouseControl.Carousel != null)
            {
                FActivePageIndex++;
                carouseControl.Carousel.MoveNext();
                if (FActivePageIndex > FTotalPage - 1)
                {
                    FActivePageIndex = FTotalPage - 1;
                }
                EndisableNextButton();
            }
        }

        /// <summary>
        /// Passes no parameter to LinkClickCommand.
        /// </summary>
        private void Hyperlink_Click_1(object sender, RoutedEventArgs e)
        {
            if (LinkClickCommand != null)
            {
                LinkClickCommand.Execute(null);
            }
        }

        /// <summary>
        /// The right button press that recorded FMouseRightClickData comes before this. If the
        /// command or the recorded card is null, the delete item keeps its previous enabled state.
        /// </summary>
        private void Label_ContextMenuOpening_1(object sender, ContextMenuEventArgs e)
        {
            if (DeleteGroupContextMenuOpening != null && FMouseRightClickData != null)
            {
                btnDelete.IsEnabled = DeleteGroupContextMenuOpening.CanExecute(FMouseRightClickData.Tag);
            }
        }

        public static readonly DependencyProperty DeleteGroupCommandProperty =
            DependencyProperty.Register("DeleteGroupCommand", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty RenameGroupCommandProperty =
            DependencyProperty.Register("RenameGroupCommand", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty DeleteGroupContextMenuOpeningProperty =
            DependencyProperty.Register("DeleteGroupContextMenuOpening", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty ButtonClickCommandProperty =
            DependencyProperty.Register("ButtonClickCommand", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty ShowAllServerCommandProperty =
            DependencyProperty.Register("ShowAllServerCommand", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty LinkClickCommandProperty =
            DependencyProperty.Register("LinkClickCommand", typeof (ICommand), typeof (ucPageList));

        public static readonly DependencyProperty EachPageItemsCountProperty =
            DependencyProperty.Register("EachPageItemsCount", typeof (Int32), typeof (ucPageList));

        public static readonly DependencyProperty DisPlayFiledNameLeftProperty =
            DependencyProperty.Register("DisPlayFiledNameLeft", typeof (String), typeof (ucPageList));

        public static readonly DependencyProperty DisplayFiledNameLeftBottomProperty =
            DependencyProperty.Register("DisplayFiledNameLeftBottom", typeof (String), typeof (ucPageList));

        public static readonly DependencyProperty DisPlayFiledNameRightProperty =
            DependencyProperty.Register("DisPlayFiledNameRight", typeof (String), typeof (ucPageList));

        public static readonly DependencyProperty VisibleNavigateItemsProperty =
            DependencyProperty.Register("VisibleNavigateItems", typeof (Int32), typeof (ucPageList));

        /// <summary>
        /// The only property with a change callback; the others are read when pages or cards are
        /// built.
        /// </summary>
        public static readonly DependencyProperty CarouselItemSourceProperty =
            DependencyProperty.Register("CarouselItemSource", typeof (IEnumerable<Object>), typeof (ucPageList),
                                        new UIPropertyMetadata(null, OnItemsChanged));

        public static readonly DependencyProperty ItemSizeProperty =
            DependencyProperty.Register("ItemSize", typeof (Size), typeof (ucPageList));
    }
}
