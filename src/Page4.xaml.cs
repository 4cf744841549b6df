/*
 * Works as a second hub page with the same pattern as MainPage. Its buttons navigate by relative
 * path to Page5, Page6, Page7, Page9 and Page11, and btn2 steps back instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page4 : PhoneApplicationPage
    {
        public Page4()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page5.xaml", UriKind.Relative));
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page6.xaml", UriKind.Relative));
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page7.xaml", UriKind.Relative));
        }

        private void btn1_Click(object sender, EventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page9.xaml", UriKind.Relative));
        }

        private void btn2_Click(object sender, EventArgs e)
        {
            // GoBack returns to the previous journal entry. It throws InvalidOperationException
            // when the back stack is empty, for example when this page was the first one shown.
            NavigationService.GoBack();
            
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/Page11.xaml", UriKind.Relative));
        }
    }
}
