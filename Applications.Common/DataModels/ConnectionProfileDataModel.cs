/*
 * Holds one saved SQL Server connection: server, login, password, authentication mode,
 * save-password choice, last connect time and target database. The constructor gives it an empty
 * privilege model, so PrivilegesDateMode can be written to at once, as Program does.
 */
using System;

namespace Quest.Tuning.SQLSvr.Applications.Common.DataModels
{
    public class ConnectionProfileDataModel
    {
        public ConnectionProfileDataModel()
        {
            PrivilegesDateMode = new ConnectionPrililegeDataModel();
        }

        public string ServerName { get; set; }

        public string LoginName { get; set; }

        public string Password { get; set; }

        public string Authentication { get; set; }

        public bool SavePassword { get; set; }

        public ConnectionPrililegeDataModel PrivilegesDateMode { get; set; }

        public DateTime LastConnectTime { get; set; }

        public string ConnectToDatabase { get; set; }
    }
}
