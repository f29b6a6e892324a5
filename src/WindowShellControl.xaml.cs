/*
 * Frames content with a caption, a tracking-mode combo box and a status bar; the ContentProperty
 * attribute lets XAML child elements fill ShellContent. The mouse and close handlers act on the
 * Window containing the control, dragging or closing it. Combo selections reach subscribers
 * through TrackingModeChanged, and the status bar is handed out through StatusBarLoaded once it
 * has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using PredictionVisualizer.Enumerations;

namespace PredictionVisualizer
{
    /// <summary>
    /// Interaction logic for WindowShellControl.xaml
    /// </summary>
    [ContentProperty("ShellContent")]
    public partial class WindowShellControl : UserControl
    {
        public event Action<TrackingModeOptions> TrackingModeChanged;
        public event Action<VisualizerStatusBar> StatusBarLoaded;

        public WindowShellControl()
        {
            InitializeComponent();
            cmbTrackingMode.ItemsSource = Enum.GetValues(typeof(TrackingModeOptions));
            // Selecting here can raise SelectionChanged while TrackingModeChanged has no
            // subscriber yet, so this first selection is not forwarded.
            cmbTrackingMode.SelectedItem = TrackingModeOptions.By_Target;
            statusBar.Visibility = Properties.Settings.Default.ShowStatusBar ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ShellContent
        {
            get { return this.shellContent.Content; }
            set { this.shellContent.Content = value; }
        }

        public string Caption
        {
            get { return this.lblCaption.Text; }
            set { this.lblCaption.Text = value; }
        }

        public VisualizerStatusBar StatusControl
        {
            get { return this.statusBar; }
        }

        private void CaptionBar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Window.GetWindow(this).DragMove();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(this).Close();
        }

        private void cmbTrackingMode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The items are the boxed enum values set in the constructor, so the cast unboxes the
            // chosen one.
            if (TrackingModeChanged != null) TrackingModeChanged((TrackingModeOptions)cmbTrackingMode.SelectedItem);
        }

        private void statusBar_Loaded(object sender, RoutedEventArgs e)
        {
            if (StatusBarLoaded != null) StatusBarLoaded(this.statusBar);
        }
    }
}
