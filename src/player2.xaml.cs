/*
 * Two-player race: the tap target n comes from the "id" query value when the page loads, and each
 * button counts taps for one colour. The first counter to equal n announces the winner with the
 * margin, and OK returns to the main page.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class player2 : PhoneApplicationPage
    {
        int count1, count2,n;
        public player2()
        {
            InitializeComponent();
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            count1++;
            textBlock3.Text = Convert.ToString(count1);
            // Example: with n of 10, Red reaching 10 while Blue has 7 shows "Red beats Blue by 3
            // Points!".
            if (count1 == n)
            {
                MessageBoxResult msg = MessageBox.Show("Red beats Blue by " + (count1 - count2) + " Points!", "Winner", MessageBoxButton.OK);
                if (msg == MessageBoxResult.OK)
                {
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            count2++;
            textBlock4.Text = Convert.ToString(count2);
            if (count2 == n)
            {
                MessageBoxResult msg = MessageBox.Show("Blue beats Red by " + (count2 - count1) + " Points!", "Winner", MessageBoxButton.OK);
                if (msg == MessageBoxResult.OK)
                {
                   NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }
        }

        private void PhoneApplicationPage_Loaded(object sender, RoutedEventArgs e)
        {
            // The "id" text is parsed as an int; if the key is missing, the dictionary lookup
            // throws KeyNotFoundException.
            n = Convert.ToInt32(NavigationContext.QueryString["id"]);
            MessageBox.Show(n + " Taps to win!");
        }
    }
}
