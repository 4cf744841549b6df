/*
 * Checks GPhoneHub's pages through the stub Device. Each test launches App, taps shown texts,
 * types into named text boxes or presses the back key. It then checks which page type is on
 * screen, or the address held by the page's webBrowser1. Open is the common start: it follows a
 * menu path and fails at the first text that no button or app bar item shows. Application.Current,
 * the frame that Device drives and PhoneApplicationService.Current are statics that each launch
 * replaces, which is why parallel runs are turned off below.
 */
using System;
using System.Windows;
using Microsoft.Phone;
using Microsoft.Phone.Controls;
using Xunit;

// App, its frame and its service are static on the phone, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GPhoneHub.Tests
{
    // Each test launches the app as the phone does, then taps, types and presses the back key.
    public class JobTests
    {
        private static Device Open(params string[] taps)
        {
            var phone = Device.Launch<App>();
            foreach (var text in taps)
                Assert.True(phone.Tap(text), text);
            return phone;
        }

        private static string Address(Device phone)
        {
            // Source stays null until the browser is first sent somewhere, and FindName gives null
            // for an unknown name. Either case ends in a NullReferenceException here rather than
            // an assertion failure.
            return ((WebBrowser)phone.Page.FindName("webBrowser1")).Source.AbsoluteUri;
        }

        [Fact]
        public void StartShowsMainPageInTheFrame()
        {
            var phone = Open();
            Assert.IsType<MainPage>(phone.Page);
            // Same checks identity, so the frame that App exposes as RootFrame must be the very
            // object set as RootVisual.
            Assert.Same(((App)Application.Current).RootFrame, Application.Current.RootVisual);
        }

        // Both menus: MainPage's items, then Page4's (opened by "more"), whose back item returns.
        [Theory]
        [InlineData(typeof(Page1), "browser")]
        [InlineData(typeof(Page3), "translate")]
        [InlineData(typeof(Page2), "help")]
        [InlineData(typeof(Page10), "weather")]
        [InlineData(typeof(Page8), "about")]
        [InlineData(typeof(Page4), "more")]
        [InlineData(typeof(Page5), "more", "browser")]
        [InlineData(typeof(Page7), "more", "translate")]
        [InlineData(typeof(Page6), "more", "help")]
        [InlineData(typeof(Page11), "more", "weather")]
        [InlineData(typeof(Page9), "more", "about")]
        [InlineData(typeof(MainPage), "more", "back")]
        public void MenuItemsOpenTheirPages(Type page, params string[] menu)
        {
            // xUnit gathers every value after the type into menu, so rows with one tap and rows
            // with two share this method.
            var phone = Open(menu);
            Assert.IsType(page, phone.Page);
            // Every page reached must hold an element named PageTitle. FindName finds it because
            // that page was the component its view was loaded into.
            Assert.NotNull(phone.Page.FindName("PageTitle"));
        }

        [Theory]
        [InlineData("browser")]
        [InlineData("more", "browser")]
        public void BrowserOpensTypedAddressesAndMovesThroughThem(params string[] menu)
        {
            var phone = Open(menu);
            Assert.True(phone.Type("textBox1", "example.org"));
            phone.Tap("go");
            // Text typed without a scheme is expected to open as http, and AbsoluteUri gives the
            // normalized form, which adds the slash after a bare host.
            Assert.Equal("http://example.org/", Address(phone));
            phone.Type("textBox1", "https://example.com/a?b=1");
            phone.Tap("go");
            phone.Type("textBox1", "");
            phone.Tap("go");
            // Going with an empty box is expected to leave the address where it was.
            Assert.Equal("https://example.com/a?b=1", Address(phone));
            phone.Tap("back");
            Assert.Equal("http://example.org/", Address(phone));
            phone.Tap("forward");
            phone.Tap("refresh");
            // Back followed by forward must land on the second address again, and refresh must not
            // move it.
            Assert.Equal("https://example.com/a?b=1", Address(phone));
            phone.Tap("taobao");
            Assert.Equal("http://www.taobao.com/", Address(phone));
        }

        [Theory]
        [InlineData("translate")]
        [InlineData("more", "translate")]
        public void TranslateOpensBothPagesAndGoesBack(params string[] menu)
        {
            var phone = Open(menu);
            phone.Tap("mobile");
            phone.Tap("full");
            // The expected address keeps its "#" fragment, since AbsoluteUri includes it.
            Assert.Equal("http://translate.google.cn/?hl=zh-CN&vi=c#", Address(phone));
            phone.Tap("back");
            phone.Tap("refresh");
            // After back from the full page, refresh must still show the mobile page's address.
            Assert.Equal("http://translate.google.cn/m?hl=zh-CN", Address(phone));
        }

        [Theory]
        [InlineData("weather")]
        [InlineData("more", "weather")]
        public void WeatherHomeOpensTheSite(params string[] menu)
        {
            var phone = Open(menu);
            phone.Tap("home");
            phone.Tap("refresh");
            // Home, followed by refresh, must leave the browser on the weather site's root.
            Assert.Equal("http://www.weather.com.cn/", Address(phone));
        }

        [Fact]
        public void BackKeyReturnsAPageAndClosesTheAppOnTheMenu()
        {
            var phone = Open("more", "browser");
            phone.Back();
            Assert.IsType<Page4>(phone.Page);
            phone.Back();
            Assert.IsType<MainPage>(phone.Page);
            // Two presses return through Page4 to the menu without closing. Only the third, with
            // nothing left on the frame's back stack, closes the app.
            Assert.False(phone.Closed);
            phone.Back();
            Assert.True(phone.Closed);
        }
    }
}
