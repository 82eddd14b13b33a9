/*
 * Works like the four-player target page but for three players: a tap count from 1 to 1000 is sent
 * to player3.xaml as the "id" query value. The back key is cancelled and replaced with navigation
 * to the main page, so the previous page in the stack is not shown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class ThreePlayerTargetPage : PhoneApplicationPage
    {
        int target;
        // Constructor
        public ThreePlayerTargetPage()
        {
            InitializeComponent();
            // Only a starting value; button1_Click assigns target from the parsed text before it
            // builds any URI.
            target = 1;
            
            InputScope input = new InputScope();
            InputScopeName inputName = new InputScopeName();
            inputName.NameValue = InputScopeNameValue.Number;
            input.Names.Add(inputName);
            textBox1.InputScope=input;

        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            String text=textBox1.Text;
            // A null Text gets the prompt directly, because Convert.ToInt32 turns a null string
            // into 0 without throwing; the range check would also reject that 0.
            if (text == null)
            {
                MessageBox.Show("Please enter a number between 1 and 1000");
            }
            else
            {
                try
                {
                    target = Convert.ToInt32(text);
                    if (target <= 0 || target > 1000) { MessageBox.Show("Please enter a number between 1 and 1000"); }
                    else { NavigationService.Navigate(new Uri("/player3.xaml?id=" + target, UriKind.Relative)); }
                }
                catch (FormatException)
                {
                    MessageBox.Show("Please enter a number between 1 and 1000");
                }
                catch (OverflowException)
                {
                    MessageBox.Show("Please enter a number between 1 and 1000");
                }
            }
        }

        
    }
}
