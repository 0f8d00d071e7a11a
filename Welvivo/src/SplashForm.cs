using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Splash window with a stretched background, a loading image and an optional seal. It runs on its
/// own thread and closes itself after a minute.
/// </summary>
sealed class SplashForm : Form
{
    #region Windows API

    /// <summary>
    /// Retrieves a handle to the top-level window with the given class and window name.
    /// </summary>
    /// <param name="lpClassName">The name of the window class.</param>
    /// <param name="lpWindowName">The window name.</param>
    /// <returns>
    /// If the function succeeds, the return value is the handle to the window
    /// that has the specified class name and window name. If the function fails,
    /// the return value is <see cref="System.IntPtr.Zero"/>.
    /// </returns>
    [DllImport("user32.dll", SetLastError = false)]
    internal static extern IntPtr FindWindow
    (
        string lpClassName,
        string lpWindowName
    );

    /// <summary>
    /// Sends a message to a window.
    /// </summary>
    /// <param name="hWnd">
    /// The handle to the window whose window procedure will receive the message.
    /// </param>
    /// <param name="Msg">The message to be sent.</param>
    /// <param name="wParam">Additional message-specific information.</param>
    /// <param name="lParam">Additional message-specific information.</param>
    /// <returns>
    /// The return value specifies the result of the message processing;
    /// it depends on the message sent.
    /// </returns>
    [DllImport("user32.dll", SetLastError = false)]
    internal static extern IntPtr SendMessage
    (
        IntPtr hWnd,
        int    Msg,
        IntPtr wParam,
        IntPtr lParam
    );

    #endregion

    #region Windows Form Designer code

    private System.Windows.Forms.Timer TimerForm;
    private Stream                 ResourceStream;
    private Bitmap                 ResourceBitmap;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.PictureBox picSignSeal;
    private System.Windows.Forms.Label lblProgress;

    #endregion

    #region Static methods

    public static Form CreateSplashForm()
    {
        try
        {
            bool HasCertificate = false;

            try
            {
                // CreateFromSignedFile throws for an unsigned file. The empty catch below then
                // leaves HasCertificate false.
                X509Certificate Certificate = X509Certificate.CreateFromSignedFile(typeof(Welvivo.Welvivo).Assembly.Location);

                if (Certificate != null && new X509Certificate2(Certificate) != null)
                {
                    HasCertificate = true;
                }
            }
            catch
            {
                // The file is not signed.
            }

            SplashForm SplashWindow = new SplashForm(HasCertificate);
            // The title is also the key CloseExistingWindow searches for. For example "My App"
            // signed becomes "My_App_<ticks>_@". Because of the ticks, each call yields a new
            // title, so the caller must keep the exact text.
            SplashWindow.Text = SplashWindow.Name = Application.ProductName.Replace(" ", "_") + "_" + DateTime.UtcNow.Ticks.ToString("G") + (HasCertificate ? "_@" : "");

            // Returns without waiting, so the form is handed back while it is being shown.
            SplashWindow.ShowInBackground();

            return SplashWindow;
        }
        catch (Exception x)
        {
            // Every failure ends up here and yields null, so callers must allow for a missing
            // splash.
            Trace.TraceError(x.ToString());
            
            return null;
        }
    }

    public static void CloseExistingWindow(string Text)
    {
        // Checks if the text is null or empty
        if (string.IsNullOrEmpty(Text)) return;

        try
        {
            // Retrieves the window handle
            IntPtr Handle = FindWindow(null, Text);
            // 0x10 is WM_CLOSE. SendMessage waits until that window has handled it. Only the first
            // window found with exactly this title is closed.
            if (Handle != IntPtr.Zero)
                SendMessage(Handle, 0x10, IntPtr.Zero, IntPtr.Zero);
        }
        catch (Exception x)
        {
            Trace.TraceError(x.ToString());
        }
    }
    #endregion

    #region Constructors

    private SplashForm()
    {
        // Must run first. It creates picSignSeal, which the bool constructor sets after this body
        // returns.
        Initialize();

        // The stream is kept open for the icon's lifetime and released in SplashForm_Disposed.
        ResourceStream = typeof(Welvivo.Welvivo).Assembly.GetManifestResourceStream("Welvivo.Resources.Welvivo.ico");
        Icon = new Icon(ResourceStream);

        // Initialize a timer to close the form. This acts as a safe guard if
        // the form is not closed before the timeout.
        TimerForm = new System.Windows.Forms.Timer();
        // 60000 ms is one minute.
        TimerForm.Interval = 60000;
        TimerForm.Tick += Timer_Tick;

        Disposed += SplashForm_Disposed;
        
        DoubleBuffered = true;

        // Together with DoubleBuffered, this skips the background erase, so OnPaint alone draws
        // each frame into the buffer.
        SetStyle
        (
            ControlStyles.UserPaint | 
            ControlStyles.AllPaintingInWmPaint, true
        );
    }

    private SplashForm(bool CertificateSignedApp) : this()
    {
        // The seal is only shown when the assembly is signed
        picSignSeal.Visible = CertificateSignedApp;
    }

    #endregion

    #region Methods

    protected override void OnShown(EventArgs e)
    {
        base.OnShown(e);
        // Starting here, not in the constructor, counts the minute from when the form first
        // appears.
        TimerForm.Start();
    }

    public void ShowInBackground()
    {
        // ShowDialog blocks this new thread until the form closes, which lets the caller go on at
        // once. The thread is not a background thread, so the process stays alive until the dialog
        // ends.
        new Thread(ShowDialogThread).Start();

        // Handles messages already queued on the calling thread.
        Application.DoEvents();
    }

    #endregion

    #region Events

    /// <summary>
    /// Releases the icon, the resource stream, the scaled image and the timer.
    /// </summary>
    /// <param name="Sender">
    /// Unused parameter
    /// </param>
    /// <param name="e">
    /// Event information
    /// </param>
    private void SplashForm_Disposed(object Sender, System.EventArgs e)
    {
        if (Icon != null)
        {
            Icon.Dispose();
            Icon = null;
        }

        if (ResourceStream != null)
        {
            ResourceStream.Dispose();
            ResourceStream = null;
        }

        if (ResourceBitmap != null)
        {
            ResourceBitmap.Dispose();
            ResourceBitmap = null;
        }

        if (TimerForm != null)
        {
            TimerForm.Dispose();
            TimerForm = null;
        }
    }

    protected override void OnLoad(System.EventArgs e)
    {
        if (picSignSeal.Visible)
        {
            // A scaled copy is made only when the box size differs from the logo's. It is kept in
            // ResourceBitmap so the Disposed handler can free it.
            if (picSignSeal.Width != Welvivo.Properties.Resources.OBRELINLogoBlue.Width ||
                picSignSeal.Height != Welvivo.Properties.Resources.OBRELINLogoBlue.Height)
            {
                ResourceBitmap = new Bitmap(picSignSeal.Width, picSignSeal.Height);
                using (Graphics G = Graphics.FromImage(ResourceBitmap))
                {
                    G.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    G.DrawImage
                    (
                        Welvivo.Properties.Resources.OBRELINLogoBlue,
                        new Rectangle(0, 0, ResourceBitmap.Width, ResourceBitmap.Height)
                    );
                }

                picSignSeal.Image = ResourceBitmap;
            }
        }

        // Centres the loading image. At design size, (798 - 60) / 2 = 369 and (520 - 60) / 2 =
        // 230.
        pictureBox1.Location = new Point((ClientSize.Width - pictureBox1.Width) / 2, (ClientSize.Height - pictureBox1.Height) / 2);
        
        base.OnLoad(e);

        CenterToScreen();
        // Anchoring after centring keeps the computed margins, so the image stays centred and
        // stretches with the form.
        pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // base.OnPaint is not called. The bitmap is stretched over the whole client area whatever
        // its own size.
        // The resource property returns a newly read bitmap each time, so it is disposed here.
        using (Bitmap BackgroundResource = Welvivo.Properties.Resources.SplashScreen192)
        {
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.DrawImage(BackgroundResource, new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }

    #endregion

    #region Components

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void Initialize()
    {
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.picSignSeal = new System.Windows.Forms.PictureBox();
        this.lblProgress = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picSignSeal)).BeginInit();
        this.SuspendLayout();
        // 
        // pictureBox1
        // 
        this.pictureBox1.BackColor = Color.Transparent;
        this.pictureBox1.Image = global::Welvivo.Properties.Resources.LoadingSmall;
        this.pictureBox1.Location = new System.Drawing.Point(364, 231);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(60, 60);
        this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.pictureBox1.TabIndex = 0;
        this.pictureBox1.TabStop = false;
        this.pictureBox1.UseWaitCursor = true;
        this.pictureBox1.WaitOnLoad = true;
        // 
        // picSignSeal
        // 
        this.picSignSeal.BackColor = System.Drawing.Color.Transparent;
        this.picSignSeal.Enabled = false;
        this.picSignSeal.Image = global::Welvivo.Properties.Resources.OBRELINLogoBlue;
        this.picSignSeal.Location = new System.Drawing.Point(24, 24);
        this.picSignSeal.Name = "picSignSeal";
        this.picSignSeal.Size = new System.Drawing.Size(100, 38);
        this.picSignSeal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picSignSeal.TabIndex = 1;
        this.picSignSeal.TabStop = false;
        this.picSignSeal.UseWaitCursor = true;
        this.picSignSeal.Visible = false;
        // 
        // lblProgress
        // 
        this.lblProgress.AutoSize = true;
        this.lblProgress.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lblProgress.Font = new System.Drawing.Font("Arial", 7.125F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
        this.lblProgress.Location = new System.Drawing.Point(0, 497);
        this.lblProgress.Name = "lblProgress";
        this.lblProgress.Size = new System.Drawing.Size(0, 23);
        this.lblProgress.TabIndex = 2;
        // 
        // SplashForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
        // Designed at 192 DPI, so at 96 DPI everything halves: the 798 x 520 client area becomes
        // 399 x 260.
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = SystemColors.Window;
        this.ClientSize = new System.Drawing.Size(798, 520);
        this.ControlBox = false;
        this.Controls.Add(this.lblProgress);
        this.Controls.Add(this.picSignSeal);
        this.Controls.Add(this.pictureBox1);
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point,0);
        this.ForeColor = SystemColors.ControlDarkDark;
        this.FormBorderStyle = FormBorderStyle.None;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BravoSplashForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.UseWaitCursor = true;
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picSignSeal)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    #region Callback _Form_

    private void Timer_Tick(object sender, EventArgs e)
    {
        System.Windows.Forms.Timer SelTimer = sender as System.Windows.Forms.Timer;
        // Stopped first so the tick cannot fire again while closing.
        SelTimer.Stop();

        if (!this.Disposing)
        {
            // Close needs a window handle. The Dispose below also covers a form that never got
            // one.
            if (!this.IsDisposed && this.IsHandleCreated)
                Close();
        }

        if (!this.Disposing && !this.IsDisposed)
            Dispose();
    }

    private void ShowDialogThread()
    {
        ShowDialog();
    }
    #endregion
}
