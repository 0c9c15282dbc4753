using System.ComponentModel;
using System.Windows;

namespace Quest.Tuning.Common.Presentation
{
    public static class UIHelper
    {
        /// <summary>
        /// True only while a XAML designer shows the code.
        /// </summary>
        public static bool IsInDesignMode
        {
            get { return DesignerProperties.GetIsInDesignMode(new DependencyObject()); }
        }
    }
}
