/*
 * A TableView subclass that declares no members of its own.
 */
using DevExpress.Xpf.Grid;

namespace Quest.Tuning.Common.Presentation.DevexpressControls
{
    public class DXTableView : TableView
    {
    }
}
