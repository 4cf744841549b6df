/*
 * Repeats the browser page of Page1. It has a typed-address button, forward, back and reload via
 * script, and five buttons that each load one fixed address. Only the text box and the browser
 * control hold state, and every handler reads or drives them directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page5 : PhoneApplicationPage
    {
        public Page5()
        {
            InitializeComponent();
        }

        // 网址转跳
        private void bth1_Click(object sender, EventArgs e)
        {
            string url = this.textBox1.Text;
            // 更改成用户输入文本框中的URL
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                Uri.TryCreate("http://" + url, UriKind.Absolute, out uri);
            // When the retry also fails, uri is null and the click does nothing, so no error
            // reaches the user.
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
            // Calling go with no argument reloads the page the browser currently shows.
            this.webBrowser1.InvokeScript("eval", "history.go()");
        }

        /// <summary>
        ///webBrowser相关按钮
        /// </summary>
        private void bth01_Click(object sender, EventArgs e)
        {
            // Each of these handlers navigates the browser to its own fixed absolute address,
            // discarding the current page.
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
