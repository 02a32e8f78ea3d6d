using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using parkMe.Helpers;

namespace parkMe
{
    public class App : Application
    {
        /// <summary>
        /// The frame that holds the app's pages.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            UnhandledException += new EventHandler<ApplicationUnhandledExceptionEventArgs>(Application_UnhandledException);

            RootFrame = new PhoneApplicationFrame();
            RootVisual = RootFrame;

            // The licence is read at startup and again on activation, before anything uses it.
            PhoneApplicationService phoneApplicationService = new PhoneApplicationService();
            phoneApplicationService.Launching += new EventHandler<LaunchingEventArgs>(Application_Launching);
            phoneApplicationService.Activated += new EventHandler<ActivatedEventArgs>(Application_Activated);
            ApplicationLifetimeObjects.Add(phoneApplicationService);
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            CDetermineTrialMode.Initialize();
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            CDetermineTrialMode.Initialize();
        }

        /// <summary>
        /// A crash is reported on the error page, which offers to mail it.
        /// </summary>
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            ErrorPage.Exception = e.ExceptionObject;
            e.Handled = true;
            RootFrame.Navigate(new Uri("/errorPage.xaml", UriKind.Relative));
        }
    }
}
