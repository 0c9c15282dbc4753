using System.Windows;

using DevExpress.Xpf.Editors.Validation;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Views
{
	/// <summary>
	/// Attached property that carries the InvalidValueBehavior of an editor.
	/// The default value is "AllowLeaveEditor", so the user can leave an editor
	/// that holds an invalid value.
	/// </summary>
	public class InvalidValueBehaviorHelper : DependencyObject
	{
		public static readonly DependencyProperty InvalidValueBehaviorProperty;
		
		static InvalidValueBehaviorHelper()
		{
			// Registered as attached so any editor can carry it. The default is AllowLeaveEditor,
			// and there is no change callback, so setting it only stores the value for whatever
			// reads it.
			InvalidValueBehaviorProperty =
				DependencyProperty.RegisterAttached("InvalidValueBehavior", typeof(InvalidValueBehavior), typeof(InvalidValueBehaviorHelper),
					new PropertyMetadata(InvalidValueBehavior.AllowLeaveEditor, null));
		}

		/// <summary>
		/// Returns AllowLeaveEditor when nothing was set on this object.
		/// </summary>
		public static InvalidValueBehavior GetInvalidValueBehavior(DependencyObject d)
		{
			return (InvalidValueBehavior)d.GetValue(InvalidValueBehaviorProperty);
		}

		public static void SetInvalidValueBehavior(DependencyObject d, InvalidValueBehavior value)
		{
			d.SetValue(InvalidValueBehaviorProperty, value);
		}
	}
}
