using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Bravo.UI
{
    public static class BravoErrorHandler
    {
        /// <summary>
        /// Traces the exception and shows it in a message box. With pbAllowAbort the user may
        /// choose Abort, Retry or Ignore, otherwise only OK; the choice is returned. A null caption
        /// gives the product name.
        /// </summary>
        public static DialogResult showError(Exception pException, object pSender, string pzCaption, bool pbAllowAbort)
        {
            Trace.TraceError(pException.ToString());

            return MessageBox.Show(pException.ToString(), pzCaption ?? Application.ProductName,
                pbAllowAbort ? MessageBoxButtons.AbortRetryIgnore : MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
