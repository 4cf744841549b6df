/*
 * A phone page with an embedded web browser, where four button handlers load a fixed start page
 * and then step forward, step back or reload through the loaded page's own script history.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Windows.Resources;

namespace GPhoneHub
{
    public partial class Page11 : PhoneApplicationPage
    {
        public Page11()
        {
            InitializeComponent();
        }

        private void bth1_Click(object sender, EventArgs e)
        {
            webBrowser1.Navigate(new Uri("http://www.weather.com.cn/"));
        }

        private void bth2_Click(object sender, EventArgs e)
        {
            webBrowser1.InvokeScript("eval", "history.go(1)");
        }

        private void bth3_Click(object sender, EventArgs e)
        {
            // A negative offset of -1 moves back one history entry.
            webBrowser1.InvokeScript("eval", "history.go(-1)");
        }

        private void bth4_Click(object sender, EventArgs e)
        {
            // Called with no offset, history.go reloads the current page.
            webBrowser1.InvokeScript("eval", "history.go()");
        }
    }
}
