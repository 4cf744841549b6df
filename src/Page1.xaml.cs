/*
 * Hosts an embedded web browser. bth1 loads an address the user typed, bth01 to bth05 each load
 * one fixed address, and bth2 to bth4 move through history. The history buttons run JavaScript
 * through InvokeScript, so they act on the loaded page's own history and not on the control's.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page1 : PhoneApplicationPage
    {
        public Page1()
        {
            InitializeComponent();
        }

        // 网址转跳
        private void bth1_Click(object sender, EventArgs e)
        {
            string url =this.textBox1.Text;
            // 更改成用户输入文本框中的URL
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                Uri.TryCreate("http://" + url, UriKind.Absolute, out uri);
            // If both parses fail, uri stays null and nothing happens, so empty or malformed input
            // is silently ignored.
            if (uri != null)
                this.webBrowser1.Navigate(uri);
        }

        // 向前
        private void bth2_Click(object sender, EventArgs e)
        {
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
            // history.go() with no argument reloads the current page.
            this.webBrowser1.InvokeScript("eval", "history.go()");
        }

        /// <summary>
        /// Each shortcut button replaces whatever the browser is showing with its one fixed
        /// address.
        /// </summary>
        private void bth01_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://www.baidu.com"));
        }

        private void bth02_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://www.wpxap.com"));
        }

        private void bth03_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://www.hao123.com"));
        }

        private void bth04_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://weibo.cn"));
        }

        private void bth05_Click(object sender, EventArgs e)
        {
            this.webBrowser1.Navigate(new Uri("http://www.taobao.com"));
        }
    }
}
