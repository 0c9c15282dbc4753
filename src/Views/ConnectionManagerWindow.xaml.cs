/*
 * Code-behind for the connection manager window, exported to MEF as IConnectionManagerView with
 * one instance per import. At construction it attaches the grid's default context menu. Edits in
 * the save-password column are committed as soon as they happen. Before the privilege lookup
 * editor opens, the focused row's privilege model chooses which popup template it uses.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Input;
using Quest.Tuning.SQLSvr.Applications.Common.DataModels;
using Quest.Tuning.SQLSvr.Applications.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IConnectionManagerView))]
    public partial class ConnectionManagerWindow : IConnectionManagerView
    {
        #region Constructors (1) 

        [ImportingConstructor]
        public ConnectionManagerWindow()
        {
            this.InitializeComponent();
            // This runs after InitializeComponent because it needs the grid that the markup
            // creates.
            this.GridControlConnManager.AttachDefautContextMenuItem(this);
        }

        private void TableViewConnManager_CellValueChanging(object sender, DevExpress.Xpf.Grid.CellValueChangedEventArgs e)
        {
            // Only the save-password column is committed on each change, so its value reaches the
            // row at once instead of when the cell loses focus. Other columns keep normal editing.
            if(e.Column == colSavePwd )
            {
                var view = sender as DevExpress.Xpf.Grid.TableView;
                if (view != null)
                {
                    view.CommitEditing();
                    e.Handled = true;
                }
            }
        }


        #endregion Constructors 

        private void editValue_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The template follows the focused row. If no row has focus, or the row is not a
            // connection profile, the template set last time stays in place.
            var connSetting = GridControlConnManager.GetFocusedRow() as ConnectionProfileDataModel;
            if (connSetting != null)
            {
                if (connSetting.PrivilegesDateMode.ShowPrivGridAndSpliterEvenIsSysAdmin)
                {
                    colLookupEditor.PopupContentTemplate = (System.Windows.Controls.ControlTemplate)this.Resources["privilegeContentTempplate"];
                }
                else
                {
                    colLookupEditor.PopupContentTemplate = (System.Windows.Controls.ControlTemplate)this.Resources["privilegenormalTempplate"];
                }
            }

        }

        /// <summary>
        /// Reuses the mouse handler so the button picks the same template. The handler ignores both
        /// of its arguments, so it accepts the nulls passed here.
        /// </summary>
        private void colLookupEditor_DefaultButtonClick_1(object sender, RoutedEventArgs e)
        {
            this.editValue_MouseLeftButtonDown(null, null);
        }


        /// <summary>
        /// Returns the window itself as the view object for callers that only hold the interface.
        /// </summary>
        public object GetView()
        {
            return this;
        }

      
    }
}
