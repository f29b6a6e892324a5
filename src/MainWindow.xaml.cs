/*
 * Polls a prediction service for a daily MGM signal and shows each new result in a ticker
 * visualizer, a price history text and a status bar, which all share the visualizer's BrushColor
 * list. A 150 ms thread-pool timer and the visualizer's refresh request both call OnTimerTick.
 * OnTimerTick asks the service only near a minute boundary and hands the result to AddValue.
 * AddValue stores a changed value and marshals the window title update onto the UI thread. The
 * loaded handlers wire the parts together, and a tracking mode change clears the display and
 * forces an immediate poll.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NeuralIndicatorsWeb.Code;
using PredictionVisualizer.Code;
using PredictionVisualizer.EncogPredictionService;
using System.Threading;
using PredictionVisualizer.Enumerations;

namespace PredictionVisualizer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region [.service.]
        static bool openingService = false;
        static PredictionServiceClient service;
        /// <summary>
        /// Creates the shared client lazily and reuses it. It then polls every 15 ms until the
        /// client is Opened: a Created client is opened in place, while a Closing, Closed or
        /// Faulted one is replaced by a new client and opened.
        /// </summary>
        public static PredictionServiceClient TheService
        {
            get
            {
                try
                {
                    // Callers that arrive while another caller is creating the client wait here
                    // rather than build a second one.
                    while (openingService)
                    {
                        Thread.Sleep(15);
                    }
                    if (service == null)
                    {
                        openingService = true;
                        service = new PredictionServiceClient();
                    }
                    lock (service)
                    {
                        do
                        {
                            switch (service.State)
                            {
                                case System.ServiceModel.CommunicationState.Closing:
                                case System.ServiceModel.CommunicationState.Closed:
                                case System.ServiceModel.CommunicationState.Faulted:
                                    service = new PredictionServiceClient();
                                    service.Open();
                                    break;
                                case System.ServiceModel.CommunicationState.Created:
                                    service.Open();
                                    break;
                            }
                            System.Threading.Thread.Sleep(15);
                        } while (service.State != System.ServiceModel.CommunicationState.Opened);
                    }
                    openingService = false;
                    return service;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    openingService = false;
                }
            }
        }
        #endregion [.service.]

        public TrackingModeOptions TrackingMode
        {
            get { return tickerVisualizer1.BrushColor.Mode; }
            set { tickerVisualizer1.BrushColor.Mode = value; }
        }
        bool mgmNeedsUpdate = true;
        object syncLock = new object();
        Timer tm;
        TickerVisualizer tickerVisualizer1;
        /// <summary>
        /// A null obj is a timer tick. Any other value is a forced refresh, which bypasses the
        /// trading-hours gate and sets mgmNeedsUpdate.
        /// </summary>
        private void OnTimerTick(object obj)
        {
            DateTime now = DateTime.Now;
            // Timer ticks run only Monday to Friday from 9:00 through 16:59, since hour 17 and
            // later and hour 8 and earlier return.
            if (openingService || (obj == null && (now.Hour > 16 || now.Hour < 9 || now.DayOfWeek == DayOfWeek.Saturday || now.DayOfWeek == DayOfWeek.Sunday))) return;
            bool lockTaken = false;
            // TryEnter makes an overlapping tick return at once instead of queueing behind a slow
            // service call.
            if (Monitor.TryEnter(syncLock))
            {
                lockTaken = true;
                try
                {
                    if (obj != null) mgmNeedsUpdate = true;
                    int second = now.Second;
                    if (mgmNeedsUpdate)
                    {
                        // The service is queried only from second 56 to second 9, or when nothing
                        // is shown yet. For example, a change stored at 12:00:57 clears
                        // mgmNeedsUpdate, so no query is made until second 11 sets it again, and
                        // the next query comes at 12:01:56.
                        if (second > 55 || second < 10 || tickerVisualizer1.TickerValue == null)
                        {
                            SygnalPrimitive res = TheService.MGM_Daily_Options_BasicPrediction_V2_Cached_SD(now);

                            AddValue(res);
                        }
                    }
                    if (second > 10 && second < 55) mgmNeedsUpdate = true;
                }
                catch { }
                finally
                {
                    if (lockTaken) Monitor.Exit(syncLock);
                }
            }
        }
        /// <summary>
        /// A result is stored only when the signal changes or the stored Target no longer equals
        /// the new signal plus the trigger's last price. When the result is unchanged,
        /// mgmNeedsUpdate stays set and polling continues inside the window.
        /// </summary>
        void AddValue(SygnalPrimitive res)
        {
            if (tickerVisualizer1.TickerValue == null || tickerVisualizer1.TickerValue.SygnalValue != res.SygnalValue || tickerVisualizer1.TickerValue.Target != res.SygnalValue + res.TriggerPrice.LastPrice)
            {
                tickerVisualizer1.TickerValue = new SygnalLogEntry { SygnalValue = res.SygnalValue, TriggerPrice = res.TriggerPrice };
                mgmNeedsUpdate = false;
                // Dispatcher.Invoke is needed because this can run on the timer's thread-pool
                // thread, and the title is formatted from the trigger time, as in "MGM 09:05:03".
                this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                {
                    String title = "MGM " + res.TriggerPrice.Time.Hour.ToString("00") + ":" + res.TriggerPrice.Time.Minute.ToString("00") + ":" + res.TriggerPrice.Time.Second.ToString("00");
                    windowShellControl1.Caption = Title = title;
                    this.BringIntoView();
                    this.Focus();
                }));
            }
        }

        public MainWindow()
        {
            try
            {
                InitializeComponent();
                windowShellControl1.StatusBarLoaded += new Action<VisualizerStatusBar>(windowShellControl1_StatusBarLoaded);
            }
            catch { }
        }

        void windowShellControl1_StatusBarLoaded(VisualizerStatusBar obj)
        {
            // The status bar displays the same list the visualizer fills, so it depends on
            // tickerVisualizer1 having been assigned.
            windowShellControl1.StatusControl.History = tickerVisualizer1.BrushColor;
        }

        private void TickerVisualizer_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                tickerVisualizer1 = (TickerVisualizer)sender;
                tickerVisualizer1.RefreshRequested += new Action<object>(OnTimerTick);
                // The timer passes null as its state, so every timer tick is subject to the hours
                // gate.
                tm = new Timer(OnTimerTick, null, 150, 150);
            }
            catch { }
        }

        PriceHistoryText priceHistoryText1;
        private void PriceHistoryText_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                priceHistoryText1 = (PriceHistoryText)sender;
                // The history text shares the visualizer's list and therefore reads
                // tickerVisualizer1.
                priceHistoryText1.History = tickerVisualizer1.BrushColor;
            }
            catch { }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.WindowStyle = System.Windows.WindowStyle.None;
                windowShellControl1.Visibility = Visibility.Visible;

                windowShellControl1.TrackingModeChanged += (mode) =>
                {
                    // A repeated selection of the current mode does nothing. A real change drops
                    // the first history entry, if there is one, before clearing.
                    if (TrackingMode != mode)
                    {
                        TrackingMode = mode;
                        if (this.tickerVisualizer1.BrushColor.Count > 0) this.tickerVisualizer1.BrushColor.RemoveAt(0);
                        this.Clear();
                    }
                };
            }
            catch { }
        }

        private void Clear()
        {
            this.tickerVisualizer1.Clear();
            this.priceHistoryText1.Refresh();
            // The non-null argument forces an immediate poll even outside trading hours.
            OnTimerTick(new object());
        }
    }
}
