/*
 * Displays the latest signal on a button and raises RefreshRequested when the button is clicked.
 * Setting TickerValue drops entries that come too soon after the last accepted one. Each accepted
 * entry is added to BrushColor, and then the button's color and label are redrawn on its
 * dispatcher according to BrushColor.Mode. Clear resets the stored entry so the next value is
 * accepted.
 */
using NeuralIndicatorsWeb.Code;
using PredictionVisualizer.Code;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace PredictionVisualizer
{
    /// <summary>
    /// Interaction logic for TickerVisualizer.xaml
    /// </summary>
    public partial class TickerVisualizer : UserControl
    {
        public event Action<object> RefreshRequested;

        public ColorCodedList BrushColor { get { return this.brushColor; } }
        /// <summary>
        /// Starts in By_Target mode, so the setter's target branch is used unless Mode is changed.
        /// </summary>
        ColorCodedList brushColor = new ColorCodedList(16)
        {
            Mode = Enumerations.TrackingModeOptions.By_Target
        };

        public TickerVisualizer()
        {
            this.InitializeComponent();
            btnTicker.Click += new RoutedEventHandler(btnTicker_Click);
        }

        void btnTicker_Click(object sender, RoutedEventArgs e)
        {
            // The null check keeps a click with no subscribers from throwing; the control itself
            // is passed as the argument.
            if (this.RefreshRequested != null) this.RefreshRequested(this);
        }


        SygnalLogEntry lastSygnal;
        public NeuralIndicatorsWeb.Code.SygnalLogEntry TickerValue
        {
            get
            {
                return lastSygnal;
            }
            set
            {
                // Only a gap of more than 5 seconds is accepted: with the last trigger at t, a
                // value at t+4 s is dropped and one at t+6 s is shown. An earlier time gives a
                // negative gap and is dropped too.
                if (lastSygnal == null || value.TriggerPrice.Time.Subtract(lastSygnal.TriggerPrice.Time).TotalSeconds > 5)
                {
                    this.lastSygnal = value;
                    // Invoke blocks the caller until the UI update finishes, so the setter can be
                    // called from a non-UI thread.
                    btnTicker.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                    {
                        this.BrushColor.Add(value);
                        switch (this.BrushColor.Mode)
                        {
                            case Enumerations.TrackingModeOptions.By_Signal:
                                btnTicker.Background = new SolidColorBrush(value.Colors.SygnalColor.Color);
                                btnTicker.Content = Math.Round(value.SygnalValue, 2);
                                break;
                            case Enumerations.TrackingModeOptions.By_Target:
                            default:
                                // A vertical gradient runs from the target color to the signal
                                // color, and the label shows the target rounded to two decimals,
                                // e.g. 102.456 becomes 102.46.
                                btnTicker.Background = new LinearGradientBrush(value.Colors.TargetColor.Color, value.Colors.SygnalColor.Color, 90);
                                btnTicker.Content = Math.Round(value.Target, 2);
                                break;
                        }

                        btnTicker.UpdateLayout();
                    }));
                }
            }
        }

        /// <summary>
        /// Sets the button directly, so it must run on the UI thread. Entries already in BrushColor
        /// are kept.
        /// </summary>
        internal void Clear()
        {
            btnTicker.Content = null;
            this.lastSygnal = null;
            btnTicker.Background = new SolidColorBrush(Colors.White);
        }


        /// <summary>
        /// ActualHeight is 0 until the button has been laid out.
        /// </summary>
        public double GetValuableInfoHeight()
        {
            return btnTicker.ActualHeight;
        }
    }
}
