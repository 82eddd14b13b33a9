using System.Windows;
using Microsoft.Phone.Controls;

namespace Tap_Em_Up
{
    public partial class App : Application
    {
        // The root frame of the phone application.
        public PhoneApplicationFrame RootFrame { get; private set; }

        // Constructor
        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
            // Device.Run casts RootVisual to PhoneApplicationFrame to reach its NavigationService,
            // so RootVisual must stay the frame.
            RootVisual = RootFrame;
        }
    }
}
