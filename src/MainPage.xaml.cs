/*
 * Acts as the hub page. Each button handler navigates to one other page by a relative XAML path,
 * and the handlers share no state and differ only in their target.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class MainPage : PhoneApplicationPage
    {
        // 构造函数
        public MainPage()
        {
            InitializeComponent();

        }
        // 页面之间链接
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The path resolves against the application package root. If no page matches it, the
            // frame raises NavigationFailed, which App handles.
            NavigationService.Navigate(new Uri("/Page1.xaml", UriKind.Relative));
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page2.xaml", UriKind.Relative));
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page3.xaml", UriKind.Relative));
        }

        /// <summary>
        /// btn1 and btn2 take plain EventArgs rather than RoutedEventArgs, so they fit any
        /// EventHandler click event and not only routed ones.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page8.xaml", UriKind.Relative));
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page4.xaml", UriKind.Relative));
        }


       
        private void button4_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page10.xaml", UriKind.Relative));
        }

       
    }
}
