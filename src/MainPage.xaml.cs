/*
 * Main menu: three buttons open the mode selection, help and hall-of-fame pages. The back key
 * empties the navigation back stack and does not cancel the default back action.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (NavigationService.CanGoBack)
                {
                    // Each pass removes one entry in the condition and one in the body. The loop
                    // ends when the condition's call returns null, and any exception is caught
                    // below.
                    while (NavigationService.RemoveBackEntry()!= null)
                        NavigationService.RemoveBackEntry();
                }
            }
            catch (Exception ex)
            {
                // The exception's stack trace is shown to the user instead of being rethrown.
                MessageBox.Show(ex.StackTrace);
            }

        }
        
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/selection.xaml", UriKind.Relative));
        }

       

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/help.xaml", UriKind.Relative));
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/hof.xaml", UriKind.Relative));
        }
        
    }
}
