/*
 * Displays a page whose content and behaviour come entirely from its XAML; the code only
 * initializes its components.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Runtime.CompilerServices;

namespace GPhoneHub
{
    public partial class Page2 : PhoneApplicationPage
    {
        public Page2()
        {
            InitializeComponent();
        }
    }
}
