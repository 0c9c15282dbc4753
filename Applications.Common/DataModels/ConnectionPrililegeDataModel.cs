/*
 * Holds a privilege text to display and one display flag.
 */
namespace Quest.Tuning.SQLSvr.Applications.Common.DataModels
{
    public class ConnectionPrililegeDataModel
    {
        public string DisplaylPrivileges { get; set; }

        public bool ShowPrivGridAndSpliterEvenIsSysAdmin { get; set; }
    }
}
