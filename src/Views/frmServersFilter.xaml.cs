/*
 * Server filter dialog exported to MEF as IServiceFilterView, with one instance per import. It
 * opens modally over a given owner, and its button closes it.
 */
using System.ComponentModel.Composition;
using System.Waf.Applications;
using System.Windows;
using Quest.Tuning.SQLSvr.Applications.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IServiceFilterView))]
    public partial class frmServersFilter :  IServiceFilterView
    {
        [ImportingConstructor]
        public frmServersFilter()
            : base()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// A null owner means nothing is shown. An owner that is not a Window leaves Owner null,
        /// and the dialog still opens modally.
        /// </summary>
        public void ShowDialog(object aOwner)
        {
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
    }
}
