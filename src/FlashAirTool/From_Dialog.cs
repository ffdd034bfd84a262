using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlashAirTool
{
    /// <summary>
    /// A dialog that shows a long message in a read-only, scrollable box with an OK button.
    /// </summary>
    class From_Dialog : Form
    {
        private TextBox m_messageBox;
        private Button m_okButton;

        /// <summary>
        /// Builds the dialog around the message.
        /// </summary>
        /// <param name="message">Text to show</param>
        public From_Dialog(string message)
        {
            m_okButton = new Button();
            m_okButton.Text = StringManager.GetMessage("ID_MAIN_MSGOK");
            m_okButton.DialogResult = DialogResult.OK;
            m_okButton.Dock = DockStyle.Bottom;

            m_messageBox = new TextBox();
            m_messageBox.Multiline = true;
            m_messageBox.ReadOnly = true;
            m_messageBox.ScrollBars = ScrollBars.Both;
            m_messageBox.WordWrap = false;
            m_messageBox.Dock = DockStyle.Fill;
            m_messageBox.Text = message;

            Controls.Add(m_messageBox);
            Controls.Add(m_okButton);
            AcceptButton = m_okButton;
            ClientSize = new Size(480, 240);
            StartPosition = FormStartPosition.CenterScreen;
            Text = StringManager.GetMessage("ID_APPLICATION_NAME");
        }

        /// <summary>
        /// Makes this the error dialog: the error title and the error icon.
        /// </summary>
        public void ErrorDialog()
        {
            Text = StringManager.GetMessage("ID_FAERRTITLE_MESSAGE1");
            Icon = SystemIcons.Error;
        }
    }
}
