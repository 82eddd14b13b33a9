// Stand-in for the phone's pages and navigation (Microsoft.Phone.Controls, System.Windows.Navigation):
// the frame shows the page class of a XAML file, fills its query string and keeps the back stack.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : FrameworkElement
    {
        // The view's controls in XAML order, as its StackPanel holds them.
        public List<FrameworkElement> Children { get; } = new List<FrameworkElement>();

        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; } = new NavigationContext();

        protected internal virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }
    }

    public class PhoneApplicationFrame : FrameworkElement
    {
        internal readonly NavigationService NavigationService = new NavigationService();
    }
}

namespace System.Windows.Navigation
{
    using Microsoft.Phone.Controls;

    public class NavigationContext
    {
        public IDictionary<string, string> QueryString { get; } = new Dictionary<string, string>();
    }

    public class JournalEntry
    {
        internal PhoneApplicationPage Page;
    }

    public class NavigationService
    {
        readonly Stack<JournalEntry> backStack = new Stack<JournalEntry>();
        JournalEntry current;

        internal PhoneApplicationPage Content
        {
            get { return current.Page; }
        }

        public bool CanGoBack
        {
            get { return backStack.Count > 0; }
        }

        public JournalEntry RemoveBackEntry()
        {
            return CanGoBack ? backStack.Pop() : null;
        }

        // "/player2.xaml?id=5" shows a new player2 page, its QueryString["id"] "5".
        public bool Navigate(Uri source)
        {
            // The page is created and shown before Navigate returns, and the result is always
            // true. On the phone, navigation completes asynchronously after the call.
            string[] parts = source.OriginalString.Split('?');
            Type app = Application.Current.GetType();
            Type type = app.Assembly.GetType(app.Namespace + "." + Path.GetFileNameWithoutExtension(parts[0]), true);
            PhoneApplicationPage page = (PhoneApplicationPage)Activator.CreateInstance(type);
            page.NavigationService = this;
            if (parts.Length > 1)
            {
                foreach (string pair in parts[1].Split('&'))
                {
                    string[] keyValue = pair.Split('=');
                    page.NavigationContext.QueryString[keyValue[0]] = Uri.UnescapeDataString(keyValue[1]);
                }
            }
            if (current != null)
            {
                backStack.Push(current);
            }
            Show(new JournalEntry { Page = page });
            return true;
        }

        internal bool GoBack()
        {
            // Gives false on an empty back stack, where the phone's public GoBack throws
            // InvalidOperationException.
            if (!CanGoBack)
            {
                return false;
            }
            Show(backStack.Pop());
            return true;
        }

        void Show(JournalEntry entry)
        {
            current = entry;
            foreach (FrameworkElement control in entry.Page.Children)
            {
                control.RaiseLoaded();
            }
            entry.Page.RaiseLoaded();
        }
    }
}
