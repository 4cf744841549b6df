// Stand-in for the Windows Phone platform (Microsoft.Phone.dll): only what GPhoneHub and its views use.
// There is no network here: the WebBrowser keeps the addresses it is sent to, and loads nothing.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<object> backStack = new Stack<object>();

        public PhoneApplicationFrame()
        {
            Created = this;
        }

        // The frame that the app made last, which the phone navigates to the start page.
        internal static PhoneApplicationFrame Created { get; private set; }

        public bool CanGoBack => this.backStack.Count > 0;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Creates the class that the view at source names; a path with no view fails.
        public bool Navigate(Uri source)
        {
            object page;
            try
            {
                var assembly = Application.Current.GetType().Assembly;
                var view = assembly.GetManifestResourceStream(source.OriginalString.TrimStart('/'))
                    ?? throw new InvalidOperationException("No XAML was found at the location '" + source + "'.");
                string type = (string)XDocument.Load(view).Root.Attribute(XName.Get("Class", "http://schemas.microsoft.com/winfx/2006/xaml"));
                page = Activator.CreateInstance(assembly.GetType(type, true));
            }
            catch
            {
                var failed = new NavigationFailedEventArgs();
                NavigationFailed?.Invoke(this, failed);
                if (!failed.Handled)
                    throw;
                return false;
            }
            if (this.Content != null)
                this.backStack.Push(this.Content);
            Show(page);
            return true;
        }

        public void GoBack()
        {
            Show(this.backStack.Pop());
        }

        private void Show(object page)
        {
            this.Content = page;
            ((PhoneApplicationPage)page).NavigationService = new NavigationService(this);
            // In this stub the args carry no Uri or Content, unlike the platform's
            // NavigationEventArgs.
            Navigated?.Invoke(this, new NavigationEventArgs());
        }
    }

    public class PhoneApplicationPage : UserControl
    {
        public NavigationService NavigationService { get; internal set; }

        public ApplicationBar ApplicationBar { get; set; }
    }

    public class WebBrowser : Control
    {
        private readonly List<Uri> history = new List<Uri>();
        private int index = -1;

        public Uri Source { get; private set; }

        public bool IsScriptEnabled { get; set; }

        public void Navigate(Uri uri)
        {
            this.history.RemoveRange(this.index + 1, this.history.Count - this.index - 1);
            this.history.Add(uri);
            this.index++;
            this.Source = uri;
        }

        // Runs only "history.go(n)": n steps through the pages opened here, none reloads.
        public object InvokeScript(string scriptName, params string[] args)
        {
            var go = Regex.Match(args.Length == 1 ? args[0] : "", @"^history\.go\((-?\d*)\)$");
            if (!this.IsScriptEnabled || scriptName != "eval" || !go.Success)
                throw new InvalidOperationException("An unknown error has occurred. Error: 80020006.");
            int to = this.index + (go.Groups[1].Value == "" ? 0 : int.Parse(go.Groups[1].Value));
            if (to >= 0 && to < this.history.Count)
            {
                this.index = to;
                this.Source = this.history[to];
            }
            return null;
        }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        public PhoneApplicationService()
        {
            Current = this;
        }

        public static PhoneApplicationService Current { get; private set; }

        /// <summary>
        /// This stub only stores the value, and setting it changes nothing; on the phone, Disabled
        /// stops the screen from locking while the user is idle.
        /// </summary>
        public IdleDetectionMode UserIdleDetectionMode { get; set; }

#pragma warning disable CS0067 // nothing sends the app to the background
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore CS0067

        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        internal void OnLaunching()
        {
            Launching?.Invoke(this, new LaunchingEventArgs());
        }

        internal void OnClosing()
        {
            Closing?.Invoke(this, new ClosingEventArgs());
        }
    }

    public enum IdleDetectionMode
    {
        Enabled,
        Disabled
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ApplicationBar
    {
        /// <summary>
        /// This stub takes any number of buttons, while the platform's ApplicationBar takes at most
        /// four icon buttons.
        /// </summary>
        public List<ApplicationBarIconButton> Buttons { get; } = new List<ApplicationBarIconButton>();

        public List<ApplicationBarMenuItem> MenuItems { get; } = new List<ApplicationBarMenuItem>();
    }

    public class ApplicationBarMenuItem
    {
        public string Text { get; set; }

        public event EventHandler Click;

        internal void OnClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public Uri IconUri { get; set; }
    }
}
