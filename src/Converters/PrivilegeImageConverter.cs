/*
 * Turns a connection privilege model into a status icon for WPF bindings: not connected, power
 * user (SQL Azure users share this icon), or limited user. Each icon is loaded from a pack URI
 * that points into this assembly's resources. The conversion works in one direction only.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Editors.Settings;
using Quest.Tuning.SQLSvr.Applications.Common.DataModels;


namespace Quest.Tuning.SQLSvr.Presentation.Common.Converters
{
   public class PrivilegeImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var privilegeDataModel = value as ConnectionPrililegeDataModel;
            if (privilegeDataModel != null)
            {
                // A null or empty label and the literal "Not Connected" text both count as having
                // no connection.
                if (string.IsNullOrEmpty(privilegeDataModel.DisplaylPrivileges) || privilegeDataModel.DisplaylPrivileges == "Not Connected")
                {
                    return new BitmapImage(new Uri(@"pack://application:,,,/Quest.Tuning.SQLSvr.Presentation.Common;component/Resources/Images/qso_notConnected.png"));
                }
                else if (privilegeDataModel.DisplaylPrivileges == rcCommon.PowerUser
                    || privilegeDataModel.DisplaylPrivileges == rcCommon.SQLAzureUser)
                {
                    return new BitmapImage(new Uri(@"pack://application:,,,/Quest.Tuning.SQLSvr.Presentation.Common;component/Resources/Images/qso_powerUser.png"));
                }
                else if (privilegeDataModel.DisplaylPrivileges == rcCommon.LimitedUser)
                {
                    return new BitmapImage(new Uri(@"pack://application:,,,/Quest.Tuning.SQLSvr.Presentation.Common;component/Resources/Images/qso_limitedUser.png"));
                }
            }
            // Any other input, including null, a different type or an unrecognized privilege
            // label, comes back unchanged instead of as an image.
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A two-way binding through this converter throws when the target sends a value back.
            throw new NotImplementedException();
        }


    }
}
