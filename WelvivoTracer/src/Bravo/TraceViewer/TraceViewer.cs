using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Bravo.TraceViewer
{
    /// <summary>
    /// The tracer's window. It lists the trace lines written in this process while it is open, and
    /// answers the launcher's messages on the given message id: lParam 2 shows and activates it,
    /// 3 toggles TopMost and 4 closes it.
    /// </summary>
    public class TraceViewer : Form
    {
        private const int OPERATION_SHOW = 2;
        private const int OPERATION_TOGGLE = 3;
        private const int OPERATION_CLOSE = 4;

        private readonly int messageId;
        private TraceViewerListener listener;
        private System.Windows.Forms.ListBox traceList;

        /// <summary>
        /// Creates the tracer's window. With pbListen it adds its own listener to Trace.Listeners, so
        /// every line traced in this process while it is open is listed; the listener is removed
        /// when the window closes.
        /// </summary>
        public static Form open(bool pbListen, int pnMessageId, Icon pIcon)
        {
            var viewer = new TraceViewer(pnMessageId) { Icon = pIcon };

            if (pbListen)
            {
                viewer.listener = new TraceViewerListener(viewer);
                Trace.Listeners.Add(viewer.listener);
            }

            return viewer;
        }

        private TraceViewer(int pnMessageId)
        {
            messageId = pnMessageId;
            InitializeComponent();
        }

        private void appendText(string pzText, bool pbNewLine)
        {
            if (IsDisposed)
                return;
            // Trace may be written from any thread; the list is changed on the window's own.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate { appendText(pzText, pbNewLine); });
                return;
            }
            // Write without a new line goes on with the last line.
            int last = traceList.Items.Count - 1;
            if (last >= 0 && !traceList.Items[last].ToString().EndsWith("\n"))
                traceList.Items[last] = traceList.Items[last] + pzText + (pbNewLine ? "\n" : "");
            else
                traceList.Items.Add(pzText + (pbNewLine ? "\n" : ""));
            traceList.TopIndex = traceList.Items.Count - 1;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (listener != null)
            {
                Trace.Listeners.Remove(listener);
                listener = null;
            }
            base.OnFormClosed(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The launcher broadcasts its commands on the message id it was given with -id.
            if (m.Msg == messageId)
            {
                switch (m.LParam.ToInt32())
                {
                    case OPERATION_SHOW:
                        Show();
                        if (WindowState == FormWindowState.Minimized)
                            WindowState = FormWindowState.Normal;
                        Activate();
                        return;
                    case OPERATION_TOGGLE:
                        TopMost = !TopMost;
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

        private void InitializeComponent()
        {
            this.traceList = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // traceList
            // 
            this.traceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.traceList.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.traceList.HorizontalScrollbar = true;
            this.traceList.IntegralHeight = false;
            this.traceList.Name = "traceList";
            this.traceList.TabIndex = 0;
            // 
            // TraceViewer
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.traceList);
            this.Name = "TraceViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Application.ProductName + " Tracer";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hands every trace line on to its viewer.
        /// </summary>
        private sealed class TraceViewerListener : TraceListener
        {
            private readonly TraceViewer viewer;

            public TraceViewerListener(TraceViewer pViewer)
            {
                viewer = pViewer;
            }

            public override void Write(string message)
            {
                viewer.appendText(message, false);
            }

            public override void WriteLine(string message)
            {
                viewer.appendText(message, true);
            }
        }
    }
}
