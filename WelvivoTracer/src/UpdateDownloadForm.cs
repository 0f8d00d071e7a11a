/*
 * Runs a hidden window that checks for, downloads and reports an update through the shared
 * BravoUpdateServiceClient.current. CreateAndShow passes that client a connection string from a
 * configuration file, then shows and hides the form and starts the check. Client events drive the
 * form: a finished check with a newer version starts the download, progress goes to the title, and
 * statuses outside the in-progress set close the form after five seconds. A launcher can post a
 * message numbered messageId to cancel or close.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bravo.Core;
using Bravo.DataAccessLayer;

internal class UpdateDownloadForm : Form
{
    #region Private definitions

    /// <summary>
    /// 必要なデザイナ変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    /// <summary>
    /// The message id that the launcher's commands come on.
    /// </summary>
    int messageId = 0;
    private System.Windows.Forms.Timer m_tmrUpdateStatusChecker;

    #region Constructor

    public UpdateDownloadForm()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Creates the hidden form and starts checking for updates.
    /// </summary>
    public static UpdateDownloadForm CreateAndShow(int messageId, string strConfigFileName, string strConnectionName, string strProductionName, string strProductionCodeDigits, string strProductionVerDigits)
    {
        // If the named connection entry is missing or createNew returns null, the method returns
        // null without making a form or starting a check.
        var config = ConfigurationManager.OpenExeConfiguration(strConfigFileName);
        var connectionStringSetting = config.ConnectionStrings.ConnectionStrings[strConnectionName];
        if (connectionStringSetting == null)
        {
            return null;
        }
        BravoConnectionString cs = BravoConnectionString.createNew(connectionStringSetting.ConnectionString, connectionStringSetting.ProviderName, false);
        if (cs == null)
        {
            return null;
        }
        // The connection string is decrypted before the client is given it and sets up its
        // connection.
        cs.decrypt();
        BravoUpdateServiceClient.current.connectionString = cs;
        BravoUpdateServiceClient.current.autoInitConnection(null);

        // messageId is set before Show so that WndProc can match launcher messages once the handle
        // exists.
        var form = new UpdateDownloadForm() { messageId = messageId };
        // Show creates the handle and raises Load, which subscribes both handlers before
        // startCheckUpdate runs, so Invoke has a handle to use. Hiding the form afterwards keeps
        // it off screen while it still receives messages.
        form.Show();
        form.Visible = false;
        BravoUpdateServiceClient.current.startCheckUpdate(strProductionName, strProductionCodeDigits, strProductionVerDigits);
        return form;
    }

    #endregion

    #region Handlers

    private void m_updateStatusChecker_Tick(object sender, EventArgs e)
    {
        BravoUpdateServiceClient.current.onUpdateStatusChanged += new EventHandler(onStatusChanged);
        BravoUpdateServiceClient.current.onUpdateProgressChanged += onProgressChanged;
        BravoUpdateServiceClient.current.cancel();
    }

    private void onProgressChanged(object sender, BravoUpdateProgressEventArgs args)
    {
        // These checks keep Invoke from running on a window that has no handle yet or is being
        // torn down, where it would throw.
        if (Disposing || IsDisposed)
            return;
        if (!IsHandleCreated)
            return;
        // The cast makes this a floating-point division, so 512 of 2048 gives 0.25, which {2:P0}
        // shows as 25 %. An nTotal of zero gives infinity or NaN, not an exception.
        var progressRate = (float)args.nCurrent / args.nTotal;
        Invoke((MethodInvoker)delegate
        {
            this.Text = string.Format("Downloading update... {0} / {1} ({2:P0})", args.nCurrent.toDataSizeString(), args.nTotal.toDataSizeString(), progressRate);
        });
    }

    private void onStatusChanged(object sender, EventArgs e)
    {
        if (Disposing || IsDisposed)
            return;
        if (!IsHandleCreated)
            return;

        var client = sender as BravoUpdateServiceClient;
        // A finished check that found a newer version moves straight on to the download, and the
        // title is not updated for this event.
        if ((client.updateStatus == BravoUpdateStatusEnum.bravoCheckUpdateCompleted) &&
            (client.checkUpdateResult.ResultCode == BravoUpdateResultCodeEnum.updateCheckResultNewVersionAvailable))
        {
            client.startDownloadUpdate();
            return;
        }
        Invoke((MethodInvoker)delegate
        {
            this.Text = string.Format("Downloading update... ({0})", client.updateStatus);
        });
        // These statuses mean work is still under way, so the form stays open. Any other status
        // closes it after the delay below.
        if ((client.updateStatus == BravoUpdateStatusEnum.bravoCheckUpdate) ||
            (client.updateStatus == BravoUpdateStatusEnum.bravoUpdateDownload) ||
            (client.updateStatus == BravoUpdateStatusEnum.bravoInstallUpdate) ||
            (client.updateStatus == BravoUpdateStatusEnum.bravoRestartMain) ||
            (client.updateStatus == BravoUpdateStatusEnum.bravoMainTerminated) ||
            (client.updateStatus == BravoUpdateStatusEnum.bravoDownloadComplete))
        {
            return;
        }
        // The delay runs on a pool thread, so the event handler returns at once.
        Task.Run(async () =>
        {
            await Task.Delay(5000);
        }).ContinueWith(delegate
        {
            // The continuation runs on a pool thread, so the form is closed on its own thread.
            Invoke((MethodInvoker)delegate
            {
                Close();
            });
        });
    }

    private void BravoServiceUpdateDownloader_Load(object sender, EventArgs e)
    {
        BravoUpdateServiceClient.current.onUpdateStatusChanged += new EventHandler(onStatusChanged);
        BravoUpdateServiceClient.current.onUpdateProgressChanged += onProgressChanged;
    }

    #endregion

    protected override void WndProc(ref Message m)
    {
        const int OPERATION_CLOSE = 4;
        const int OPERATION_CANCEL = -2;

        // The message number compared here is the value passed in as messageId, and LParam carries
        // the operation code. Messages with that number never reach base.WndProc, even with an
        // unknown code.
        if (m.Msg == messageId)
        {
            // LParam carries the operation code: 4 closes the form and -2 cancels the update. On a
            // 64-bit process, ToInt32 throws if the value does not fit in 32 bits.
            int operation = m.LParam.ToInt32();
            switch (operation)
            {
                case OPERATION_CANCEL:
                    BravoUpdateServiceClient.current.cancel();
                    return;
                case OPERATION_CLOSE:
                    Close();
                    return;
                default:
                    return;
            }
        }
        base.WndProc(ref m);
    }
    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // components owns the timer, so disposing it also releases the timer.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.m_tmrUpdateStatusChecker = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // BravoUpdateDownloader
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(192F, 192F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(321, 180);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "BravoUpdateDownloader";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "BravoUpdateDownloader";
        this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        this.Load += new System.EventHandler(this.BravoServiceUpdateDownloader_Load);
        this.ResumeLayout(false);

    }

    #endregion
}
