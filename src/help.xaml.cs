/*
 * Code-behind for the help page; it only loads the XAML-defined content and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class help : PhoneApplicationPage
    {
        // Constructor
        public help()
        {
            InitializeComponent();
        }
    }
}
