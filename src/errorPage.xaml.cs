/*
 * Shows the text of the exception held in the static Exception field and lets the user email it as
 * an error report. OnNavigatedTo turns the exception into a string and keeps it in a static field,
 * so a later visit still shows the last message even after Exception is cleared. The send button
 * mails that same string. With no message at all, the page goes to the main page instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;


namespace parkMe
{
    public partial class ErrorPage : PhoneApplicationPage
    {
        public static Exception Exception;
        private static string m_ExceptionMessage = null;
        public ErrorPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                if (Exception != null)
                {
                    m_ExceptionMessage = Exception.ToString();
                }

                if (m_ExceptionMessage != null)
                {
                    if (scrollableTextBlock1 == null)
                    {
                        scrollableTextBlock1 = new Phone.Controls.ScrollableTextBlock();
                    }
                    scrollableTextBlock1.Text = m_ExceptionMessage;
                }
                else
                {
                    // With nothing to report, the page moves on to the main page rather than
                    // showing an empty error.
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }
            catch (Exception)
            {

            }
            
        }

        private void SendErrorReportkBtn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EmailComposeTask emailComposeTask = new EmailComposeTask();

                if (emailComposeTask != null)
                {
                    emailComposeTask.To = "support@appdeveloper.example";
                    emailComposeTask.Body = m_ExceptionMessage;
                    emailComposeTask.Subject = "Parking Aid Error Reporting";
                    // Keeps only the first 30000 characters, so a 45000-character trace is cut to
                    // 30000. A null body skips the check.
                    if (emailComposeTask.Body != null && emailComposeTask.Body.Length > 30000)
                    {
                        emailComposeTask.Body = emailComposeTask.Body.Remove(30000);
                    }
                    emailComposeTask.Show();
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
