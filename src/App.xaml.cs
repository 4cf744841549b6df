/*
 * Sets up the phone application. It registers a global unhandled-exception handler, loads the
 * XAML-declared parts, and creates the root frame without showing it. Only after the frame's first
 * Navigated event does CompleteInitializePhoneApplication make the frame the RootVisual and unhook
 * itself, so the splash screen stays up until the first page has loaded. The lifecycle handlers
 * are empty, and both failure handlers act only when a debugger is attached. The
 * phoneApplicationInitialized flag turns any second call of InitializePhoneApplication into a
 * no-op.
 */
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace GPhoneHub
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供对 Phone 应用程序的根框架的轻松访问。
        /// </summary>
        /// <returns>Phone 应用程序的根框架。</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 全局处理未捕获的异常。
            UnhandledException += Application_UnhandledException;

            // 特定于 Silverlight 的初始化
            InitializeComponent();

            // Phone 特定的初始化
            InitializePhoneApplication();

            // 用于显示时间线的当前帧的跟踪标记
            if (Debugger.IsAttached)
            {
                // 显示需要分析的图形的当前帧计数器值
                Application.Current.Host.Settings.EnableFrameRateCounter = true;

                // 在调试模式中禁止屏幕自动锁定
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }

        // 应用程序启动(例如，从“开始”菜单启动)时执行的代码
        // 此代码在重新激活应用程序时不执行
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 应用程序激活(已经位于前台)时执行的代码
        // 此代码在首次实例化应用程序时不执行
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 应用程序停用(已发送到后台)时执行的代码
        // 此代码在应用程序关闭时不执行
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 应用程序关闭(例如，用户点击“后退”)时执行的代码
        // 此代码在应用程序停用时不执行
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航到失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // With no debugger attached this handler does nothing, so a failed navigation leaves
            // no trace in the app.
            if (Debugger.IsAttached)
            {
                // 导航已失败；强行进入调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // e.Handled is never set here, so the exception stays unhandled whether or not a
            // debugger is attached; breaking only pauses it for inspection.
            if (Debugger.IsAttached)
            {
                // 出现未处理的异常；强行进入调试器
                Debugger.Break();
            }
        }

        #region Phone 应用程序初始化

        // 避免双初始化
        private bool phoneApplicationInitialized = false;

        // 请勿向此方法中添加任何其他代码
        private void InitializePhoneApplication()
        {
            // Without this guard a repeat call would build a second frame and attach its handlers
            // again.
            if (phoneApplicationInitialized)
                return;

            // 创建框架但先不将它设置为 RootVisual；这使得
            // 可以使启动屏幕保持活动状态，直到准备好呈现
            // 应用程序。
            RootFrame = new PhoneApplicationFrame();
            // This one-shot handler delays showing the frame until the first page has navigated
            // in; RootVisual is assigned there, not here.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航失败
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保不会再次运行初始化
            phoneApplicationInitialized = true;
        }

        // 请勿向此方法中添加任何其他代码
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 设置要显示的根视觉对象，以允许该应用程序呈现图像
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 移除此处理程序，因为此操作不再需要
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
