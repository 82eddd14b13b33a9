/*
 * Shows the best single-player score kept in isolated storage as "record.txt", the same file that
 * player1 reads and rewrites. When textBlock2 loads, it shows "-" and then replaces that with the
 * file's whole text if the file exists.
 */
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Xml.Serialization;

namespace Tap_Em_Up
{
    public partial class hof : PhoneApplicationPage
    {
        // Constructor
        public hof()
        {
            InitializeComponent();
        }

        private void textBlock2_Loaded(object sender, RoutedEventArgs e)
        {
            textBlock2.Text = "-";
            {
                IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForApplication();

                string storageFile = "record.txt";

                if (storage.FileExists(storageFile))
                {
                    using (StreamReader store = new StreamReader(storage.OpenFile(storageFile, FileMode.Open, FileAccess.Read)))
                    {
                        // The stored text is shown as is, without being parsed as a number.
                        textBlock2.Text = store.ReadToEnd();
                    }
                }
            }
        }
    }
}
