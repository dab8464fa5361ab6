/*
 * Writes each log message as a new line in a WinForms text box, prefixed with the local time of
 * day to the millisecond.
 */
using System;
using System.Windows.Forms;

namespace SoldeTro.Logs
{
    //------------------------------------------------------------------
    //
    // Types
    //
    //------------------------------------------------------------------

    public class TextBoxLogWriter : LogWriter
    {
        //------------------------------------------------------------------
        //
        // Public members
        //
        //------------------------------------------------------------------

        #region Public members

        public TextBoxLogWriter(TextBox outputTextBox)
        {
            // The text box is held for the writer's lifetime; the writer never disposes it.
            _outputTextBox = outputTextBox;
        }

        public override void LogMessage(string message)
        {
            var now = DateTime.Now;
            // Format example: at 9:05:03.007 the message Done becomes [09:05:03.007]: Done
            // followed by a newline. AppendText touches the control directly, so this must run on
            // the thread that created the text box.
            _outputTextBox.AppendText(string.Format("[{0:D2}:{1:D2}:{2:D2}.{3:D3}]: {4}{5}", now.Hour, now.Minute, now.Second, now.Millisecond, message, Environment.NewLine));
        }

        public override string Name
        {
            get
            {
                return "TextBoxLogWriter";
            }
        }

        #endregion Public members

        //------------------------------------------------------------------
        //
        // Private members
        //
        //------------------------------------------------------------------

        #region Private members

        private readonly TextBox _outputTextBox;

        #endregion Private members
    }
}
