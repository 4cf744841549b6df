/*
 * Displays a page defined entirely by its XAML; the constructor only calls InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace GPhoneHub
{
    public partial class Page9 : PhoneApplicationPage
    {
        public Page9()
        {
            InitializeComponent();
        }
    }
}
