/*
 * Shows a centered splash window whose label grows by one dot every half second and closes itself
 * after about four and a half seconds.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace SmallpoxMenu
{
    /// <summary>
    /// Interaction logic for SOSLoadingScreen.xaml
    /// </summary>
    public partial class SOSLoadingScreen : Window
    {
        public SOSLoadingScreen()
        {
            WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            InitializeComponent();
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = TimeSpan.FromSeconds(0.5);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        string ProgressContent = ".";
        int ProgressCount = 1;
        private void timer_Tick(object sender, EventArgs e)
        {
            this.ProgressCount++;
            this.ProgressContent += ".";
            this.ProgressLabel.Content = this.ProgressContent;
            // The count starts at 1 and rises once per tick, so the ninth tick (about 4.5 s) makes
            // it 10, stops the timer and closes the window with ten dots shown.
            if (this.ProgressCount > 9)
            {
                ((DispatcherTimer)sender).Stop();
                this.Close();
            }
        }
    }
}
