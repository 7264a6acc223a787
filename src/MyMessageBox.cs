using System;
using System.Windows.Forms;

namespace WorkBench
{
    /// <summary>
    /// Static entry point. Each Show builds a new dialog and blocks in ShowDialog until it closes,
    /// then returns the result.
    /// </summary>
    public static class MyMessageBox
    {
        #region enums
        /// <summary>
        /// Custom enum holding available icons
        /// </summary>
        public enum Icons
        {
            TICK,
            CROSS,
            EXCLAMATION,
            INFORMATION,
            NONE
        }
        /// <summary>
        /// Custom enum holding available combinations of buttons
        /// </summary>
        public enum Buttons
        {
            OK,
            ABORT,
            CONTINUE,
            YES_NO,
            RETRY_YES_NO,
            RETRY_SKIP_ENDTEST
        }
        #endregion
        /// <summary>
        /// Message box style show method with default icon and buttons. Returns a DialogResult.
        /// </summary>
        /// <param name="message">string message to be displayed</param>
        /// <returns>DialogResult corresponding to the action the user made. eg. OK</returns>
        public static System.Windows.Forms.DialogResult Show(String message)
        {
            // Uses no icon and a single OK button. Closing from the title bar returns Cancel.
            MyMessageBoxInstance box = new MyMessageBoxInstance(message);
            return box.ShowDialog();
        }
        /// <summary>
        /// Message box style show method with default buttons. Returns a DialogResult.
        /// </summary>
        /// <param name="message">string message to be displayed</param>
        /// <returns>DialogResult corresponding to the action the user made. eg. OK</returns>
        public static System.Windows.Forms.DialogResult Show(String message, Icons iconSel)
        {
            MyMessageBoxInstance box = new MyMessageBoxInstance(message, iconSel);
            return box.ShowDialog();
        }
        /// <summary>
        /// Message box style show method. Returns a DialogResult.
        /// </summary>
        /// <param name="message">string message to be displayed</param>
        /// <param name="iconSel">Custom enum MyMessageBox.Icons containing the icon to bo displayed</param>
        /// <param name="btns">Custom enum MyMessageBox.Buttons containing the combination of buttons displayed</param>
        /// <returns>DialogResult corresponding to the action the user made. eg. OK</returns>
        public static System.Windows.Forms.DialogResult Show(String message, Icons iconSel, Buttons btns)
        {
            MyMessageBoxInstance box = new MyMessageBoxInstance(message, iconSel, btns);
            return box.ShowDialog();
        }
        /// <summary>
        /// Shows each string on its own line, and the dialog grows by one line height per string.
        /// </summary>
        public static System.Windows.Forms.DialogResult Show(String[] messages, Icons iconSel, Buttons btns)
        {
            MyMessageBoxInstance box = new MyMessageBoxInstance(messages, iconSel, btns);
            return box.ShowDialog();
        }
    }
}
