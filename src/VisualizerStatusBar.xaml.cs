/*
 * Displays the newest entry of a shared signal history by handling the list's ItemAdded event. It
 * shows the signal and target rounded to three places and uses the added entry's colors for the
 * borders. It tints the signal background by comparing the two top entries.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PredictionVisualizer.Code;
using NeuralIndicatorsWeb.Code;

namespace PredictionVisualizer
{
    /// <summary>
    /// Interaction logic for VisualizerStatusBar.xaml
    /// </summary>
    public partial class VisualizerStatusBar : UserControl
    {
        private ColorCodedList history;
        public ColorCodedList History
        {
            get { return history; }
            // Each assignment adds this control's handler to the assigned list.
            set
            {
                history = value; 
                history.ItemAdded += new Action<CappedList<SygnalLogEntry>, SygnalLogEntry>(history_ItemAdded);
            }
        }

        void history_ItemAdded(CappedList<SygnalLogEntry> arg1, SygnalLogEntry arg2)
        {
            //top item
            this.lblSygnal.Text = Math.Round(history[0].SygnalValue, 3).ToString();
            // The border color comes from arg2, the entry just added, while the displayed text
            // comes from index 0.
            this.borderSygnal.BorderBrush = new SolidColorBrush(arg2.Colors.SygnalColor.Color);

            // The background turns green when the top signal rose against the previous entry and
            // red when it fell. When the two are equal, or there is only one entry, the previous
            // background is kept.
            if (arg1.Count > 1)
            {
                if (arg1[0].SygnalValue > arg1[1].SygnalValue)
                {
                    this.borderSygnal.Background = new SolidColorBrush(Color.FromRgb(125, 255, 125));
                }
                else if (arg1[0].SygnalValue < arg1[1].SygnalValue)
                {
                    this.borderSygnal.Background = new SolidColorBrush(Color.FromRgb(255, 125, 125));
                }
            }

            // Math.Round keeps three decimals, so 12.34567 is shown as 12.346.
            this.lblTarget.Text = Math.Round(history[0].Target, 3).ToString();
            this.borderTarget.BorderBrush = new SolidColorBrush(arg2.Colors.TargetColor.Color);
        }

        public VisualizerStatusBar()
        {
            InitializeComponent();
        }
    }
}
