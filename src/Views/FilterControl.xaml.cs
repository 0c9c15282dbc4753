/*
 * Code-behind for a filter control exported to MEF as IFilterControl. Each import gets a new
 * instance that only loads its markup.
 */
using System.ComponentModel.Composition;
using Quest.Tuning.SQLSvr.Applications.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export(typeof(IFilterControl))]
    public partial class FilterControl : IFilterControl
    {
        public FilterControl()
        {
            InitializeComponent();
        }
    }
}
