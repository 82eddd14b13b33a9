/*
 * Mode selection: the four buttons open the single-player page, tgt1.xaml, and the three-player
 * and four-player target pages.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class selection : PhoneApplicationPage
    {
        // Constructor
        public selection()
        {
            InitializeComponent();
            
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the default back action and navigating to the main page sends the user to
            // the menu rather than to the previous stack entry; the player and target pages handle
            // the back key the same way.
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/player1.xaml", UriKind.Relative));
        }

        

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/tgt1.xaml", UriKind.Relative));
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/ThreePlayerTargetPage.xaml", UriKind.Relative));
        }

        private void button4_Click(object sender, RoutedEventArgs e)
        {
            NavigationService.Navigate(new Uri("/FourPlayerTargetPage.xaml", UriKind.Relative));
        }
        
    }
}
