/*
 * Server browser dialog exported to MEF as IConnectionServerBrowserView, with one instance per
 * import. Callers open it modally over an owner and close it through CloseDialog or its button.
 */
using System.ComponentModel.Composition;
using System.Waf.Applications;
using System.Windows;
using Quest.Tuning.SQLSvr.Applications.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IConnectionServerBrowserView))]
    public partial class frmServerBrowser : IConnectionServerBrowserView
    {
        [ImportingConstructor]
        public frmServerBrowser()
            : base()
        {
            this.InitializeComponent();
        }

        public void ShowDialog(object aOwner)
        {
            // With a null owner the dialog is never shown. An owner that is not a Window casts to
            // null, and the dialog then opens without an owner.
            if (aOwner != null)
            {
                this.Owner = aOwner as Window;
                this.ShowDialog();
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public void CloseDialog()
        {
            this.Close();
        }
    }
}
