/*
 * Offers a browser with two buttons for fixed addresses plus back and reload buttons; unlike the
 * other browser pages it has no forward button. Back and reload run as script in the loaded page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page3 : PhoneApplicationPage
    {
        public Page3()
        {
            InitializeComponent();
        }

        // 网址转跳按钮
        private void bth1_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://translate.google.cn/m?hl=zh-CN"));
        }

        private void bth2_Click(object sender, EventArgs e)
        {
            // The trailing # starts an empty fragment after the query, so vi takes the value "c"
            // and the fragment adds nothing.
            this.webBrowser1.Navigate(new Uri("http://translate.google.cn/?hl=zh-CN&vi=c#"));
        }

        // 后退按钮
        private void bth3_Click(object sender, EventArgs e)
        {
            this.webBrowser1.InvokeScript("eval", "history.go(-1)");
        }

        // 刷新按钮
        private void bth4_Click(object sender, EventArgs e)
        {
            this.webBrowser1.InvokeScript("eval", "history.go()");
        }

    }
}
