/*
 * Shows a web page from a fixed address in an embedded browser and reloads it every two minutes.
 * Navigation happens when the control loads. A threading timer created in the constructor drives
 * the reloads, so each tick has to pass the refresh to the control's UI thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace PredictionVisualizer
{
    /// <summary>
    /// Interaction logic for AddRotatorControl.xaml
    /// </summary>
    public partial class AddRotatorControl : UserControl
    {
        System.Threading.Timer refreshTimer = null;

        public AddRotatorControl()
        {
            InitializeComponent();
            // Due time and period are both 120000 ms, so the first reload comes two minutes after
            // construction, whether or not Loaded has navigated yet.
            refreshTimer = new System.Threading.Timer(TimerTick, null, 120000, 120000);
        }

        void TimerTick(object state)
        {
            // The timer callback runs on a pool thread, and the browser may only be touched on its
            // dispatcher thread.
            this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                this.webBrowser1.Refresh(true);
            }));
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            webBrowser1.Navigate("http://adserver.example/NNIndicators/adds/970x90.htm");
        }
    }
}
