// Stand-in for the phone itself, run as a console: it starts the app at its manifest's page, prints the
// screen after each step and takes the user's touch and back key as typed lines: tap NAME, type NAME TEXT, back.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace Microsoft.Phone
{
    public static class Device
    {
        public static void Run(Application app)
        {
            XDocument manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            NavigationService navigation = ((PhoneApplicationFrame)app.RootVisual).NavigationService;
            navigation.Navigate(new Uri("/" + manifest.Descendants("DefaultTask").First().Attribute("NavigationPage").Value, UriKind.Relative));
            Print(navigation.Content);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, 3);
                FrameworkElement control = navigation.Content.Children.FirstOrDefault(c => words.Length > 1 && c.Name == words[1]);
                if (words[0] == "tap" && control is Button)
                {
                    ((Button)control).RaiseClick();
                }
                else if (words[0] == "type" && control is TextBox)
                {
                    ((TextBox)control).Text = words.Length > 2 ? words[2] : "";
                }
                else if (line == "back")
                {
                    CancelEventArgs e = new CancelEventArgs();
                    navigation.Content.OnBackKeyPress(e);
                    if (!e.Cancel && !navigation.GoBack())
                    {
                        Console.WriteLine("== (the app has closed)");
                        return;
                    }
                }
                else
                {
                    Console.WriteLine("Type tap NAME, type NAME TEXT or back.");
                }
                Print(navigation.Content);
            }
        }

        static void Print(PhoneApplicationPage page)
        {
            Console.WriteLine("== " + page.GetType().Name);
            foreach (FrameworkElement control in page.Children)
            {
                Console.WriteLine(control);
            }
        }
    }
}
