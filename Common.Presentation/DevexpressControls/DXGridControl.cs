using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;

namespace Quest.Tuning.Common.Presentation.DevexpressControls
{
    public class DXGridControl : GridControl
    {
        /// <summary>
        /// Gives the grid a context menu with Copy, and the window that holds it the Copy binding, so the menu item
        /// and Ctrl+C both copy the focused row.
        /// </summary>
        public void AttachDefautContextMenuItem(Window aOwner)
        {
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(new MenuItem { Command = ApplicationCommands.Copy, CommandTarget = this });
            aOwner.CommandBindings.Add(new CommandBinding(ApplicationCommands.Copy, CopyFocusedRow, CanCopyFocusedRow));
        }

        private void CanCopyFocusedRow(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = GetFocusedRow() != null;
        }

        /// <summary>
        /// Puts the focused row's values on the clipboard, tab-separated, in column order.
        /// </summary>
        private void CopyFocusedRow(object sender, ExecutedRoutedEventArgs e)
        {
            var row = GetFocusedRow();
            var values = Columns.OfType<GridColumn>().Select(column => Convert.ToString(row.GetType().GetProperty(column.FieldName).GetValue(row)));
            Clipboard.SetText(string.Join("\t", values));
        }
    }
}
