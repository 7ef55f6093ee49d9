/*
 * Shows a borderless, topmost splash form with a wait cursor until the main window signals it is
 * done. A lazily built two-second timer drives it: each tick shows the next plugin name in the
 * label and polls MainWnd.SplashScreenStatus. When that status reads NeedsToComeDown, the form
 * stops the timer, hides, closes and sets the status to Down.
 */
#region

using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using EVTARIX.SwitcherPro.Desktop.Properties;
using EVTARIX.SwitcherPro.Desktop.Global;

#endregion

namespace EVTARIX.SwitcherPro.Desktop
{
    public class Splash : Form
    {
        private Timer _splashTimer;
        private int _clockTicks;
        private readonly string[] pluginNames =
            new string[] {"Elements", "Controllers", "Capacitor", "Inductors", "Mosfets", "Resistors", "Diodes", "Packages", "PackageLookups"};
        public Splash()
        {
           
            InputValidation.SetEnglishOnly();
            
            
            InitializeComponent();
            Cursor = Cursors.WaitCursor;
            SplashTimer.Start();
            var bitmap = new Bitmap(BackgroundImage);
            BackgroundImage = bitmap;
            // Only an explicit false hides the label; a missing setting or true leaves it shown,
            // and non-boolean text makes Convert.ToBoolean throw.
            if ((ConfigurationManager.AppSettings.Get("UseThreadingForSplashScreen") != null) &&
                !Convert.ToBoolean(ConfigurationManager.AppSettings["UseThreadingForSplashScreen"]))
            {
                lblLoadingPlugin.Visible = false;
            }
        }

        private int ClockTicks
        {
            get { return _clockTicks; }
            set { _clockTicks = value; }
        }

        /// <summary>
        /// The constructor's Start call is the first access, so it builds the timer; the first
        /// status check comes two seconds after construction.
        /// </summary>
        private Timer SplashTimer
        {
            get
            {
                if (_splashTimer == null)
                {
                    _splashTimer = new Timer();
                    _splashTimer.Tick += splashTimer_Tick;
                    _splashTimer.Interval = 2000;
                }
                return _splashTimer;
            }
        }
        private IContainer components;
        private Label lblLoadingPlugin;
        private bool _cachingComplete;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void splashTimer_Tick(object sender, EventArgs e)
        {
            ClockTicks++;
            // The tick count picks the name and wraps around: tick 1 shows "Controllers", and tick
            // 9 gives 9 % 9 = 0, which shows "Elements".
            lblLoadingPlugin.Text = "Loading " + pluginNames[ClockTicks%pluginNames.Length] + " plugins ...";
         
                if (MainWnd.SplashScreenStatus == MainWnd.SplashScreenStates.NeedsToComeDown)
                {
                    TerminateSplash();
                    MainWnd.SplashScreenStatus = MainWnd.SplashScreenStates.Down;
                }
        }

        private void TerminateSplash()
        {
            // From the Tick handler the count is already at least 1, so this early return does not
            // happen on that path.
            if (ClockTicks == 0)
                return;
            SplashTimer.Stop();
            Cursor = Cursors.Default;
            TopMost = false;
            Visible = false;
            Close();
        }

        #region Windows Form Designer generated code

/// <summary>
///     Required method for Designer support - do not modify
///     the contents of this method with the code editor.
/// </summary>
private void InitializeComponent()
{
    ComponentResourceManager resources = new ComponentResourceManager(typeof(Splash));
    this.lblLoadingPlugin = new System.Windows.Forms.Label();
    this.SuspendLayout();
    // 
    // lblLoadingPlugin
    // 
    this.lblLoadingPlugin.AutoSize = true;
    this.lblLoadingPlugin.BackColor = System.Drawing.Color.Transparent;
    this.lblLoadingPlugin.ForeColor = System.Drawing.Color.White;
    this.lblLoadingPlugin.Location = new System.Drawing.Point(312, 263);
    this.lblLoadingPlugin.Name = "lblLoadingPlugin";
    this.lblLoadingPlugin.Size = new System.Drawing.Size(139, 13);
    this.lblLoadingPlugin.TabIndex = 0;
    this.lblLoadingPlugin.Text = "Loading Package plugins ...";
    // 
    // Splash
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(212)))), ((int)(((byte)(240)))));
    this.BackgroundImage = global::EVTARIX.SwitcherPro.Desktop.Properties.Resources.splash_2010;
    this.ClientSize = new System.Drawing.Size(601, 351);
    this.Controls.Add(this.lblLoadingPlugin);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.Name = "Splash";
    this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
    this.Text = "SwitcherPro Desktop Splash Screen";
    this.TopMost = true;
    this.ResumeLayout(false);
    this.PerformLayout();

}

        #endregion
    }
}
