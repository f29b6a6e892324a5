/*
 * A WPF user control that shows a ColorCodedList as a row of colored value cells. Assigning
 * History subscribes to the list's ItemAdded, and each added entry becomes a bordered TextBlock
 * inserted at the front of pnlTxt. Refresh rebuilds the cells from the list, and hovering rebuilds
 * a tooltip holding every entry. History must be assigned before the panel is hovered or
 * refreshed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using NeuralIndicatorsWeb.Code;
using PredictionVisualizer.Enumerations;

namespace PredictionVisualizer.Code
{
    public partial class PriceHistoryText : UserControl
    {
        private ColorCodedList history;
        public ColorCodedList History 
        {
            get
            {
                return history;
            }
            set
            {
                // Each assignment subscribes to the new list; no handler is removed from a
                // previously assigned list.
                history = value;
                history.ItemAdded += history_ItemAdded;
            }
        }

        /// <summary>
        /// Text follows the control's history Mode, while the background follows the sender's Mode.
        /// Signal mode uses a solid signal color, and any other mode uses a top-to-bottom gradient
        /// from the target color to the signal color. Values show with two decimals.
        /// </summary>
        void history_ItemAdded(CappedList<SygnalLogEntry> sender, SygnalLogEntry val)
        {
            TextBlock txt;
            switch (history.Mode)
            {
                case TrackingModeOptions.By_Signal:
                    txt = new TextBlock()
                    {
                        Text = Math.Round(val.SygnalValue, 2).ToString()
                    };
                    break;
                default:
                    txt = new TextBlock()
                    {
                        Text = Math.Round(val.Target, 2).ToString()
                    };
                    break;
            }
            if (sender is ColorCodedList)
            {
                var lst = (ColorCodedList)sender;
                switch (lst.Mode)
                {
                    case TrackingModeOptions.By_Signal:
                        txt.Background = new SolidColorBrush(val.Colors.SygnalColor.Color);
                        break;
                    default:
                        txt.Background = new LinearGradientBrush(val.Colors.TargetColor.Color, val.Colors.SygnalColor.Color, 90);
                        break;
                }
            }

            // The blue background shows only through the one-pixel right border, which separates
            // the cells.
            var brdr = new Border()
            {
                Child = txt,
                Background = new SolidColorBrush(Colors.Blue),
                BorderThickness = new Thickness(0, 0, 1, 0)
            };
            // Newest cells go first. Cells are not removed when the list drops its oldest entry,
            // only by Clear or Refresh.
            pnlTxt.Children.Insert(0, brdr);
        }

        public PriceHistoryText()
        {
            InitializeComponent();

            pnlTxt.MouseEnter += new MouseEventHandler(pnlTxt_MouseEnter);
        }

        /// <summary>
        /// The tooltip is rebuilt on every hover from the list's current contents, newest first,
        /// and colored by history.Mode only.
        /// </summary>
        private void pnlTxt_MouseEnter(object sender, MouseEventArgs e)
        {
            WrapPanel tooltipPanel = new WrapPanel();
            for (int i = 0; i < history.Count; i++)
            {
                var brdr = new Border()
                {
                    Background = new SolidColorBrush(Colors.Blue),
                    BorderThickness = new Thickness(0, 0, 1, 0)
                };
                var sl = history[i];
                TextBlock txt;
                switch (history.Mode)
                {
                    case TrackingModeOptions.By_Signal:
                        txt = new TextBlock()
                        {
                            Text = Math.Round(sl.SygnalValue, 2).ToString(),
                            Background = new SolidColorBrush(sl.Colors.SygnalColor.Color)
                        };
                        break;
                    default:
                        txt = new TextBlock()
                        {
                            Text = Math.Round(sl.Target, 2).ToString(),
                            Background = new LinearGradientBrush(sl.Colors.TargetColor.Color, sl.Colors.SygnalColor.Color, 90)
                        };
                        break;
                }
                brdr.Child = txt;
                tooltipPanel.Children.Add(brdr);
            }
            // An empty list clears the tooltip instead of showing an empty panel.
            if (tooltipPanel.Children.Count > 0)
            {
                pnlTxt.ToolTip = tooltipPanel;
            }
            else
            {
                pnlTxt.ToolTip = null;
            }
        }

        internal void Clear()
        {
            pnlTxt.Children.Clear();
        }

        internal void Refresh()
        {
            pnlTxt.Children.Clear();
            // The generic argument selects Enumerable.Reverse rather than List<T>.Reverse, which
            // would reorder the list in place. Replaying oldest first with insert-at-front leaves
            // the newest cell first.
            foreach (var item in history.Reverse<SygnalLogEntry>())
            {
                history_ItemAdded(history, item);
            }
        }

        /// <summary>
        /// Returns the rendered height of the front cell and caps the panel's MaxHeight to it, or
        /// returns 0 when the panel is empty. Before layout, ActualHeight is still 0.
        /// </summary>
        public double GetValuableInfoHeight()
        {
            if (pnlTxt.Children.Count > 0)
            {
                // black magic ☻☻☻
                double h = ((Border)pnlTxt.Children[0]).ActualHeight;
                pnlTxt.MaxHeight = h;

                return h;
            }

            return 0;
        }
    }
}
