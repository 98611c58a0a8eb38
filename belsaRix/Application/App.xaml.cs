/*
 * Builds the StructureMap container, starts Caliburn on top of it and shows the shell window, all
 * from the constructor; OnStartup then stops a second copy of the program. The constructor runs
 * before OnStartup, so the container and shell already exist when the duplicate check runs.
 */
using System.Diagnostics;
using System.Windows;
using StructureMap;
using belsaRix.Application.ViewModels;
using belsaRix.Application.Services;
using belsaRix.Integration.Interfaces;
using belsaRix.Integration.Utilities;
using Caliburn.Core;
using Caliburn.PresentationFramework;
using Caliburn.PresentationFramework.ApplicationModel;

namespace belsaRix.Application
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        public App()
        {
            StructureMap.IContainer container = new Container(x =>
            {
                x.For<IShell>().Singleton().Use<ShellViewModel>();

                x.For<AlbumListViewModel>().Singleton();

                // Integrations
                x.For<IAlbumRepository>().Singleton().Use<global::iTunes.iTunesAlbumRepository>();
                x.For<ILicenseService>().Singleton().Use<SerialLicenseService>();
                // Add registers another BelsaRixService instance rather than replacing a default,
                // so a constructor that asks for BelsaRixService[] receives each registered
                // service.
                x.For<BelsaRixService>().Singleton().Add<Services.belsaRixService>();
                // The logger's LoggerLevel constructor argument comes from the loggingLevel app
                // setting, and falls back to "Warning" when that setting is absent.
                x.For<ILoggerService>().Singleton().Use<LoggerService>().Ctor<LoggerLevel>().EqualToAppSetting("loggingLevel", "Warning");

            });

            // Caliburn
            var caliburn = CaliburnFramework
                .ConfigureCore(new StructureMapAdapter(container))
                .WithPresentationFramework();

            caliburn.Start();

            // Bindings
            var binder = container.GetInstance<IBinder>() as DefaultBinder;
            binder.EnableBindingConventions();
            binder.EnableMessageConventions();

            // Show
            IShell shell = container.GetInstance<IShell>();
            var windowManager = container.GetInstance<IWindowManager>();
            windowManager.Show(shell);
        }

        protected override void OnStartup (StartupEventArgs e)
        {
            var thisProcess = Process.GetCurrentProcess();
            // The count covers every running process with this executable's process name, the
            // current one included, so more than one means another copy is already running.
            if (Process.GetProcessesByName(thisProcess.ProcessName).Length > 1) 
            {
                MessageBox.Show("Application is already running.");
                System.Windows.Application.Current.Shutdown();
                return;
            }
            base.OnStartup(e);
        }
    }
}
