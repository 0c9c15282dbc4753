// Stand-in for the WPF Application Framework (WAF): only the IView that the project's view interfaces extend.
namespace System.Waf.Applications
{
    /// <summary>
    /// A view that is driven through its DataContext.
    /// </summary>
    public interface IView
    {
        object DataContext { get; set; }
    }
}
