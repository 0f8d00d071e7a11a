using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Small window shown while the child domain unloads. The launcher puts the error text in
/// messageLabel when the domain cannot be unloaded.
/// </summary>
sealed class UnloadingForm : Form
{
    #region Windows Form Designer code

    public System.Windows.Forms.Label messageLabel;

    #endregion

    #region Constructors

    public UnloadingForm()
    {
        Initialize();
        Text = Application.ProductName;
    }

    #endregion

    #region Components

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void Initialize()
    {
        this.messageLabel = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // messageLabel
        // 
        this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.messageLabel.Location = new System.Drawing.Point(0, 0);
        this.messageLabel.Name = "messageLabel";
        this.messageLabel.Size = new System.Drawing.Size(320, 80);
        this.messageLabel.TabIndex = 0;
        this.messageLabel.Text = "Closing, please wait...";
        this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // UnloadingForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(320, 80);
        this.ControlBox = false;
        this.Controls.Add(this.messageLabel);
        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "UnloadingForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.UseWaitCursor = true;
        this.ResumeLayout(false);
    }

    #endregion
}
