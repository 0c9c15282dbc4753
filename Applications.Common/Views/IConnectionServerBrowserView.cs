/*
 * A dialog view opened over an owner, closed by CloseDialog.
 */
using System.Waf.Applications;

namespace Quest.Tuning.SQLSvr.Applications.Common.Views
{
    public interface IConnectionServerBrowserView : IView
    {
        void ShowDialog(object aOwner);

        void CloseDialog();
    }
}
