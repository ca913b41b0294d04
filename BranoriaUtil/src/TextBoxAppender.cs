using log4net.Appender;
using log4net.Core;
using System;
using System.Windows.Forms;

namespace Branoria.Util
{
    class TextBoxAppender : AppenderSkeleton
    {
        public string FormName { get; set; }
        public string TextBoxName { get; set; }

        private TextBox logTextBox = null;

        protected override void Append(LoggingEvent loggingEvent)
        {
            // The text box lookup is kept once found and retried on each event until it succeeds.
            if (logTextBox == null)
            {
                if (string.IsNullOrEmpty(FormName) || string.IsNullOrEmpty(TextBoxName)) return;

                Form f = Application.OpenForms[FormName];
                if (f == null) return;

                // This looks only among the form's direct controls, by control name.
                logTextBox = f.Controls[TextBoxName] as TextBox;
                if (logTextBox == null) return;

                // This clears the cached box when the form closes, so later events look it up
                // again.
                f.FormClosing += (sender, e) => logTextBox = null;
            }

            // BeginInvoke runs the append on the UI thread without making the logging thread wait.
            // The queued append keeps its own reference, as closing the form clears the field.
            var textBox = logTextBox;
            textBox.BeginInvoke(new MethodInvoker(() => 
                textBox.AppendText(string.Format("{0} [{1}] - {2}{3}"
                , loggingEvent.TimeStamp.ToLongTimeString()
                , loggingEvent.Level
                , loggingEvent.RenderedMessage
                , Environment.NewLine))
            ));
        }
    }
}
