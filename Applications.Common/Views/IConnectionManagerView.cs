/*
 * A view whose GetView hands out its underlying UI object.
 */
using System.Waf.Applications;

namespace Quest.Tuning.SQLSvr.Applications.Common.Views
{
    public interface IConnectionManagerView : IView
    {
        object GetView();
    }
}
