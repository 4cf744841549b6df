/*
 * Mirrors Page3. It offers a browser with two buttons for fixed addresses plus back and reload,
 * which are run as script inside the loaded page, and it has no forward button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page7 : PhoneApplicationPage
    {
        public Page7()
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
            // The # ends the query, so vi gets "c" and an empty fragment follows.
            this.webBrowser1.Navigate(new Uri("http://translate.google.cn/?hl=zh-CN&vi=c#"));
        }

        // 后退按钮
        private void bth3_Click(object sender, EventArgs e)
        {
            // history.go(-1) does nothing when the page has no earlier history entry.
            this.webBrowser1.InvokeScript("eval", "history.go(-1)");
        }

        // 刷新按钮
        private void bth4_Click(object sender, EventArgs e)
        {
            this.webBrowser1.InvokeScript("eval", "history.go()");
        }
    }
}
