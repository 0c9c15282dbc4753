/*
 * Builds a MEF container over the assembly that holds ConnectionManagerWindow and takes the
 * connection manager view from it. It then gives the view two sample profiles as its DataContext:
 * a Windows-authenticated express instance, and a SQL login profile marked with the PowerUser
 * privilege text. Finally it runs a WPF application with that view's window as the main window.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using System.Resources;
using System.Windows;
using Quest.Tuning.SQLSvr.Applications.Common.DataModels;
using Quest.Tuning.SQLSvr.Applications.Common.Views;
using Quest.Tuning.SQLSvr.Presentation.Common.Views;

namespace Quest.Tuning.SQLSvr.Presentation.Common.Example
{
    /// <summary>
    /// The host's part: composes the library with MEF, gives the connection manager its profiles and runs its window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF windows must be created on a single-threaded apartment thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var library = typeof(ConnectionManagerWindow).Assembly;
            var container = new CompositionContainer(new AssemblyCatalog(library));
            // GetExportedValue throws unless exactly one export of IConnectionManagerView is found
            // in the catalog.
            var connectionManager = container.GetExportedValue<IConnectionManagerView>();
            var connected = new ConnectionProfileDataModel { ServerName = "localhost", LoginName = "sa", Authentication = "SQL Server Authentication", SavePassword = true, LastConnectTime = DateTime.Now };
            // ResourceManager.GetString returns null when the key is missing, which would leave
            // the privilege text empty.
            connected.PrivilegesDateMode.DisplaylPrivileges = new ResourceManager("Quest.Tuning.SQLSvr.Presentation.Common.rcCommon", library).GetString("PowerUser");
            connectionManager.DataContext = new ConnectionManagerData
            {
                ConnectionProfiles = new[]
                {
                    new ConnectionProfileDataModel { ServerName = @"localhost\SQLEXPRESS", Authentication = "Windows Authentication" },
                    connected
                }
            };
            // The cast requires GetView to return a Window.
            new Application().Run((Window)connectionManager.GetView());
        }
    }

    public class ConnectionManagerData
    {
        public ConnectionProfileDataModel[] ConnectionProfiles { get; set; }
    }
}
