// Stand-in for DevExpress's WPF editors v12.2: only what this project's XAML and code use, built on WPF's own controls.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/editors", "DevExpress.Xpf.Editors")]

namespace DevExpress.Xpf.Editors
{
    /// <summary>
    /// A text box whose EditValue, two-way by default, is its text.
    /// </summary>
    public class TextEdit : TextBox
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(TextEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public TextEdit()
        {
            SetBinding(TextProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
    }

    /// <summary>
    /// An editable combo box whose EditValue, two-way by default, is its text.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public static readonly DependencyProperty EditValueProperty = TextEdit.EditValueProperty.AddOwner(typeof(ComboBoxEdit));

        public ComboBoxEdit()
        {
            IsEditable = true;
            SetBinding(TextProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
    }

    /// <summary>
    /// Hosts a PasswordBox, whose password is not a dependency property, and keeps it equal to EditValue.
    /// </summary>
    public class PasswordBoxEdit : ContentControl
    {
        public static readonly DependencyProperty EditValueProperty = TextEdit.EditValueProperty.AddOwner(typeof(PasswordBoxEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnEditValueChanged));

        private readonly PasswordBox passwordBox = new PasswordBox();

        public PasswordBoxEdit()
        {
            Content = passwordBox;
            passwordBox.PasswordChanged += delegate { EditValue = passwordBox.Password; };
        }

        public object EditValue
        {
            get { return GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }

        private static void OnEditValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = ((PasswordBoxEdit)d).passwordBox;
            var password = Convert.ToString(e.NewValue);
            if (passwordBox.Password != password)
            {
                passwordBox.Password = password;
            }
        }
    }
}

namespace DevExpress.Xpf.Editors.Settings
{
    /// <summary>
    /// The settings of the editor that a grid column edits its cells with.
    /// </summary>
    public class BaseEditSettings : DependencyObject
    {
    }
}

namespace DevExpress.Xpf.Editors.Validation
{
    public enum InvalidValueBehavior
    {
        AllowLeaveEditor
    }
}
