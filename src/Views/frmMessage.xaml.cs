/*
 * Code-behind for a message window exported to MEF as IErrorMessage and created fresh for each
 * import. Its constructor runs the base constructor and loads the XAML.
 */
using System.ComponentModel.Composition;
using System.Waf.Applications;
using System.Windows;
using Quest.Tuning.SQLSvr.Applications.Common.Interfaces;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IErrorMessage))]
    public partial class frmMessage :  IErrorMessage
    {
        [ImportingConstructor]
        public frmMessage()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
