/*
 * Serial terminal window. The user types a command, and Return or the send button passes it to the
 * serial service. The reply, or a failure line, is then appended to the read-only monitor followed
 * by a separator. Sent commands are kept newest-first in a history list. Up and Down walk that
 * list through a shared cursor, which each send resets to 0. The send button stays disabled from
 * the click until one of the service's callbacks runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sellera.Interfaces;

namespace Sellera.Forms
{
    public partial class TerminalForm
    {
        private readonly ISerialService serialService;
        /// <summary>
        /// Newest command sits at index 0. Entries are never removed, and empty commands are stored
        /// too.
        /// </summary>
        private readonly List<string> commandHistory;
        /// <summary>
        /// Position of the entry the next Up or Down will show. It starts at 0 and is kept within 0
        /// to Count - 1 by the wrap-around in Pressed_KeyDown.
        /// </summary>
        private int commandHistoryIndex;

        public TerminalForm(ISerialService serialService)
        {
            InitializeComponent();
            this.serialService = serialService;
            commandHistory = new List<string>();
        }

        private void ClearButton_Click(object sender, EventArgs e)
        {
            monitorText.Clear();
        }

        private void Pressed_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        // PerformClick raises Click only when the button can be selected, so
                        // Return does nothing while a send is pending and the button is disabled.
                        sendButton.PerformClick();
                    }
                    break;
                case Keys.Up:
                    {
                        // Did the user execute commands
                        if (commandHistory.Count > 0)
                        {
                            if (commandHistoryIndex < commandHistory.Count)
                            {
                                // Let's recall the last command
                                commandText.Text = commandHistory[commandHistoryIndex];
                                // Shows the current entry, then steps toward older ones. With
                                // three entries, Up from 0 shows entries 0, 1 and 2, then wraps
                                // back to 0.
                                commandHistoryIndex++;
                            }
                            if (commandHistoryIndex >= commandHistory.Count)
                            {
                                commandHistoryIndex = 0;
                            }
                        }
                    }
                    break;
                case Keys.Down:
                    {
                        // Did the user execute commands
                        if (commandHistory.Count > 0)
                        {
                            if (commandHistoryIndex >= 0)
                            {
                                // Let's recall the last command
                                commandText.Text = commandHistory[commandHistoryIndex];
                                // Steps toward newer entries, wrapping from below 0 to the oldest
                                // entry at Count - 1.
                                commandHistoryIndex--;
                            }
                            if (commandHistoryIndex < 0)
                            {
                                commandHistoryIndex = commandHistory.Count - 1;
                            }
                        }
                    }
                    break;
            }
        }

        private void SendButton_Click(object sender, EventArgs e)
        {
            // Disable Send
            sendButton.Enabled = false;

            // Stored before sending, so commands that fail can also be recalled. Resetting the
            // cursor makes the next Up show this command.
            commandHistory.Insert(0, commandText.Text);
            commandHistoryIndex = 0;

            // Send Command
            serialService.SendCommand(commandText.Text, () =>
            {
                monitorText.AppendText(serialService.IncomingData + "\r\n");
                monitorText.AppendText("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");

                // Cleared only on success; after a failure the command stays in the box for
                // another try.
                commandText.Clear();

                // Enable Send
                sendButton.Enabled = true;
            },
            null,
            () =>
            {
                monitorText.AppendText("Failed to send to Sellera+\r\n");
                monitorText.AppendText("-------------------------------------------------------------------------------------------------------------------------------------------------------------------------------\r\n");

                // Enable Send
                sendButton.Enabled = true;
            });
        }
    }
}
