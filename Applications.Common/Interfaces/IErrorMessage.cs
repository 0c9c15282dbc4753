/*
 * A view shown modally; ShowDialog returns a nullable dialog result.
 */
using System.Waf.Applications;

namespace Quest.Tuning.SQLSvr.Applications.Common.Interfaces
{
    public interface IErrorMessage : IView
    {
        bool? ShowDialog();
    }
}
