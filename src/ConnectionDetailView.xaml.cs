/*
 * Code-behind for a connection detail view exported to MEF as IConnectionDetailView. NonShared
 * gives each import a new instance, whose constructor only loads the XAML markup.
 */
using System.ComponentModel.Composition;
using System.Windows.Automation;
using Quest.Tuning.SQLSvr.Applications.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common
{

    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IConnectionDetailView))]
    public partial class ConnectionDetailView : IConnectionDetailView
    {
        [ImportingConstructor]
        public ConnectionDetailView()
        {
            this.InitializeComponent();
        }
    }
}
