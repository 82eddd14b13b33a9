// Stand-in for Silverlight for Windows Phone's System.Windows types that the pages use: the
// application, the controls a view holds, the input scope and the message box, shown on the console.
using System;
using System.Collections.Generic;

namespace System.Windows
{
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        OK,
        Cancel
    }

    public class FrameworkElement
    {
        public string Name { get; set; }

        public event RoutedEventHandler Loaded;

        internal void RaiseLoaded()
        {
            if (Loaded != null)
            {
                Loaded(this, new RoutedEventArgs());
            }
        }
    }

    public class Application
    {
        // Constructor
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public FrameworkElement RootVisual { get; set; }
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        // Prints the box; one with OK and Cancel reads the user's answer, "ok" or "cancel".
        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("** " + (caption == "" ? "" : caption + ": ") + messageBoxText);
            if (button == MessageBoxButton.OK)
            {
                return MessageBoxResult.OK;
            }
            Console.WriteLine("   [ok] [cancel]");
            return Console.ReadLine() == "ok" ? MessageBoxResult.OK : MessageBoxResult.Cancel;
        }
    }
}

namespace System.Windows.Controls
{
    public class Button : FrameworkElement
    {
        public object Content { get; set; }

        public event RoutedEventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
            {
                Click(this, new RoutedEventArgs());
            }
        }

        public override string ToString()
        {
            return "[" + Name + "] " + Content;
        }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";

        public override string ToString()
        {
            return Name == null ? Text : Name + ": " + Text;
        }
    }

    public class TextBox : TextBlock
    {
        public System.Windows.Input.InputScope InputScope { get; set; }
    }
}

namespace System.Windows.Input
{
    public enum InputScopeNameValue
    {
        Number
    }

    public class InputScopeName
    {
        public InputScopeNameValue NameValue { get; set; }
    }

    public class InputScope
    {
        public List<InputScopeName> Names { get; } = new List<InputScopeName>();
    }
}

namespace System.Windows.Media.Animation
{
    // Only so that the pages' using of this namespace compiles: no page animates.
    public class Storyboard
    {
    }
}
