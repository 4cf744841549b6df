/*
 * Shows a browser page. bth1 loads a single fixed address, and the forward, back and reload
 * buttons run history.go as script in the page that is currently loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page10 : PhoneApplicationPage
    {
        public Page10()
        {
            InitializeComponent();
        }

        // 网址转跳
        private void bth1_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://www.weather.com.cn/"));
        }

        // 向前
        private void bth2_Click(object sender, EventArgs e)
        {
            // In JavaScript, history.go(1) has no effect when there is no forward entry, so
            // pressing this button then changes nothing.
            this.webBrowser1.InvokeScript("eval", "history.go(1)");

        }

        // 向后
        private void bth3_Click(object sender, EventArgs e)
        {
            this.webBrowser1.InvokeScript("eval", "history.go(-1)");
        }

        // 刷新
        private void bth4_Click(object sender, EventArgs e)
        {
            this.webBrowser1.InvokeScript("eval", "history.go()");
        }
    }
}
