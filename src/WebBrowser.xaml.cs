using System;
using Microsoft.Phone.Controls;

namespace parkMe
{
    /// <summary>
    /// Named apart from the WebBrowser control it holds, so that the control's type stays visible.
    /// </summary>
    public partial class WebBrowserPage : PhoneApplicationPage
    {
        public WebBrowserPage()
        {
            InitializeComponent();
        }

        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            try
            {
                base.OnNavigatedTo(e);

                string navigateUri;
                if (NavigationContext.QueryString.TryGetValue("NavigateURI", out navigateUri))
                {
                    webBrowser.Navigate(new Uri(navigateUri, UriKind.Absolute));
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
