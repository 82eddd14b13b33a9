/*
 * Single-player mode: each tap raises count, shows it and picks a message by range. The finish
 * button calls recordHof, which loads the stored best from "record.txt" into past and rewrites the
 * file with res when count is higher. It then compares count with past to choose the score message
 * or the record message. OK on either message returns to the main page, while Cancel leaves the
 * game running with count kept.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class player1 : PhoneApplicationPage
    {
        int count;
        /// <summary>
        /// Stays 0 when no record file exists, so any score with at least one tap then counts as
        /// higher.
        /// </summary>
        int past;
        /// <summary>
        /// Text form of count, set on each tap; recordHof writes this text to the file.
        /// </summary>
        string res;
        // Constructor
        public player1()
        {
            InitializeComponent();
            count = 0;
        }
        protected override void OnBackKeyPress(System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
        }
        

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            count++;
            textBlock2.Text = Convert.ToString(count);

            res = textBlock2.Text;
            
            // Examples: 5 taps clear the message, 50 give "Keep tapping..!" and 300 give "Hey
            // careful now..!". At 99 no branch matches, so the text set at 98 stays.
            if (count >= 0 && count < 10)
            { 
                textBlock1.Text = "";
            }
            else if (count >= 10 && count < 99)
            { 
                textBlock1.Text = "Keep tapping..!";
            }
            else if (count >= 100 && count < 500)
            { 
                textBlock1.Text = "Hey careful now..!";
            }
            else if (count >= 500 && count < 1000)
            { 
                textBlock1.Text = "Why this Kolaveri?";
            }
            else if (count >= 1000)
            { 
                textBlock1.Text = "Your screen can take more ?";
            }
        }

       

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            recordHof();
            
            // past still holds the value read before this game's write. With a stored 120, a count
            // of 80 shows the first message and a count of 150 shows the record one; a tie also
            // takes the record branch.
            if (count < past)
            {
                MessageBoxResult msg = MessageBox.Show("Gave up already? Your Score is " + textBlock2.Text + " ! " +
                    "\nThe Highest score as of now is " + past + " !", "Score", MessageBoxButton.OKCancel);

                if (msg == MessageBoxResult.OK)
                {
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }

            }
            else
            {
                MessageBoxResult msg = MessageBox.Show("Wow, You've set a new record of " + textBlock2.Text + " Taps !", "Record", MessageBoxButton.OKCancel);
                if (msg == MessageBoxResult.OK)
                {
                    NavigationService.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
                }
            }

        }

        public void recordHof()
        {
            IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();

            string storageFile = "record.txt";

            if (storage.FileExists(storageFile))
            {
                using (StreamReader store = new StreamReader(storage.OpenFile(storageFile, FileMode.Open, FileAccess.Read)))
                {
                    past = Convert.ToInt32(store.ReadToEnd());
                }
            }

            if (past < count)
            {
                // FileMode.Create replaces any earlier content, so the file holds only the new
                // count's text.
                using (IsolatedStorageFileStream store2 = storage.OpenFile(storageFile, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter writestore = new StreamWriter(store2))
                    {
                        writestore.Write(res);
                    }
                }
            }
        }

    }
}
