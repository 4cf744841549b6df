// Stand-in for the phone itself: it launches the app, taps, types and presses the back key,
// and prints the page on screen as text. Used by stubs/Emulator and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone
{
    public class Device
    {
        private PhoneApplicationFrame frame;

        public bool Closed { get; private set; }

        public PhoneApplicationPage Page => this.frame.Content as PhoneApplicationPage;

        // Creates the app, raises Launching and opens the start page that the manifest's DefaultTask names.
        public static Device Launch<TApp>() where TApp : Application, new()
        {
            new TApp();
            var device = new Device { frame = PhoneApplicationFrame.Created };
            PhoneApplicationService.Current.OnLaunching();
            var manifest = XDocument.Load(typeof(TApp).Assembly.GetManifestResourceStream("Properties/WMAppManifest.xml"));
            string start = (string)manifest.Descendants("DefaultTask").Single().Attribute("NavigationPage");
            device.Run(() => device.frame.Navigate(new Uri("/" + start, UriKind.Relative)));
            return device;
        }

        // The hardware back key: back a page, or on the first page close the app.
        public void Back()
        {
            Run(() =>
            {
                if (this.frame.CanGoBack)
                {
                    this.frame.GoBack();
                }
                else
                {
                    PhoneApplicationService.Current.OnClosing();
                    this.Closed = true;
                }
            });
        }

        // Clicks the Button, app bar button or menu item that shows this text; false if there is none.
        public bool Tap(string text)
        {
            Action click = Tree(this.Page).OfType<Button>().Where(b => Equals(b.Content, text)).Select(b => (Action)b.OnClick)
                .Concat(Items(this.Page).Where(i => i.Text == text).Select(i => (Action)i.OnClick)).FirstOrDefault();
            if (click != null)
                Run(click);
            return click != null;
        }

        public bool Type(string name, string text)
        {
            if (!(this.Page.FindName(name) is TextBox box))
                return false;
            box.Text = text;
            return true;
        }

        public string Screen()
        {
            var screen = new StringBuilder("[" + this.Page.GetType().Name + "]\n");
            foreach (var element in Tree(this.Page))
            {
                if (element is TextBlock block)
                    screen.AppendLine(block.Text);
                else if (element is Button button)
                    screen.AppendLine("[" + button.Content + "]");
                else if (element is TextBox box)
                    screen.AppendLine(box.Name + ": " + box.Text);
                else if (element is WebBrowser browser)
                    screen.AppendLine(browser.Name + ": " + browser.Source);
            }
            if (this.Page.ApplicationBar != null)
                screen.AppendLine("app bar: " + string.Join(" | ", Items(this.Page).Select(i => i.Text)));
            return screen.ToString();
        }

        // An exception out of the app goes to Application.UnhandledException; unhandled, it ends the app.
        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch
            {
                var e = new ApplicationUnhandledExceptionEventArgs();
                Application.Current.OnUnhandledException(e);
                if (!e.Handled)
                    throw;
            }
        }

        private static IEnumerable<object> Tree(object element)
        {
            yield return element;
            IEnumerable children = element is Panel panel ? panel.Children : element is ContentControl control ? new[] { control.Content } : new object[0];
            foreach (var child in children)
                foreach (var item in Tree(child))
                    yield return item;
        }

        private static IEnumerable<ApplicationBarMenuItem> Items(PhoneApplicationPage page)
        {
            var bar = page.ApplicationBar ?? new ApplicationBar();
            return bar.Buttons.Concat(bar.MenuItems);
        }
    }
}
