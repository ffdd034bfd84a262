using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace FlashAirTool
{
    /// <summary>
    /// The main window: the card's drive, and the search for the card's Wi-Fi network, the
    /// connection to it and the check that the card answers.
    /// </summary>
    class MainPage : Form
    {
        /// <summary>
        /// search_flashair does not check the length of the array it fills, so it gets room for
        /// more networks than an adapter lists.
        /// </summary>
        const int MAX_NETWORKS = 256;
        /// <summary>
        /// The scan runs for about five seconds before the network list is read.
        /// </summary>
        const int SCAN_WAIT_MS = 5000;
        const int CONNECT_POLL_MS = 1000;
        const int CONNECT_POLL_TRIES = 15;

        private FANetworkClass m_network;
        private Label m_driveLabel;
        private Label m_stateLabel;
        private Label m_statusLabel;
        private ListBox m_networkList;
        private TextBox m_ssidBox;
        private TextBox m_passwordBox;
        private Timer m_searchTimer;
        private Timer m_connectTimer;
        private int m_connectTries;
        /// <summary>
        /// The SSID that direct_connect was last asked for, and that disconnect is given.
        /// </summary>
        private string m_connectedSsid;

        public MainPage()
        {
            Text = StringManager.GetMessage("ID_APPLICATION_NAME");
            ClientSize = new Size(480, 400);
            StartPosition = FormStartPosition.CenterScreen;

            m_driveLabel = addLabel("", 12, 12);
            m_stateLabel = addLabel("", 12, 36);
            addButton("ID_MAIN_WLANSTART1", 12, 60, searchButton_Click);
            m_networkList = new ListBox();
            m_networkList.SetBounds(12, 92, 456, 130);
            m_networkList.SelectedIndexChanged += networkList_SelectedIndexChanged;
            Controls.Add(m_networkList);
            addLabel(StringManager.GetMessage("ID_ACCESS_SSID"), 12, 235);
            m_ssidBox = addTextBox(232);
            addLabel(StringManager.GetMessage("ID_ACCESS_PASSWORD"), 12, 265);
            m_passwordBox = addTextBox(262);
            m_passwordBox.UseSystemPasswordChar = true;
            addButton("ID_SETTING_SSID_PASS", 12, 296, connectButton_Click);
            addButton("ID_FACANCEL_MESSAGE", 180, 296, disconnectButton_Click);
            m_statusLabel = addLabel("", 12, 336);

            m_searchTimer = new Timer();
            m_searchTimer.Interval = SCAN_WAIT_MS;
            m_searchTimer.Tick += delegate { m_searchTimer.Stop(); showNetworks(); };
            m_connectTimer = new Timer();
            m_connectTimer.Interval = CONNECT_POLL_MS;
            m_connectTimer.Tick += delegate { checkConnection(); };
            Shown += MainPage_Shown;

            showDrives();
            // One network class for the window's life; its handle to the WLAN service stays open.
            m_network = new FANetworkClass();
            showState();
        }

        private Label addLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Location = new Point(x, y);
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        private TextBox addTextBox(int y)
        {
            TextBox box = new TextBox();
            box.SetBounds(120, y, 348, 24);
            Controls.Add(box);
            return box;
        }

        private void addButton(string id, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.SetBounds(x, y, 160, 28);
            button.Text = StringManager.GetMessage(id);
            button.Click += click;
            Controls.Add(button);
        }

        /// <summary>
        /// Names the card drive(s) that DriveManager found, or says that there is none.
        /// </summary>
        private void showDrives()
        {
            var drives = DriveManager.getInstance().getCardDrives();
            if (drives.Count > 0)
            {
                m_driveLabel.Text = StringManager.GetMessage("ID_MAIN_DRIVE_WIN") + " " + string.Join(", ", drives);
            }
            else
            {
                m_driveLabel.Text = StringManager.GetMessage("IDS_UNRECOGNIZED_SDCARD");
            }
        }

        /// <summary>
        /// Shows the adapter state and returns it.
        /// </summary>
        private string showState()
        {
            string state = m_network.get_nic_info();
            m_stateLabel.Text = state;
            return state;
        }

        private void showStatus(string id)
        {
            m_statusLabel.Text = StringManager.GetMessage(id);
        }

        /// <summary>
        /// Starts a scan when the radio is on; the network list is read when the scan timer ends.
        /// </summary>
        private void searchButton_Click(object sender, EventArgs e)
        {
            if (!m_network.CheckWLANOn())
            {
                showStatus("ID_ERR_WLANOFF_MESSAGE");
                return;
            }
            m_network.wlan_scan_5sec_start();
            showStatus("ID_MAIN_WLANSTART2");
            m_searchTimer.Start();
        }

        /// <summary>
        /// Lists the networks in range as "SSID(quality)" rows.
        /// </summary>
        private void showNetworks()
        {
            string[] rows = new string[MAX_NETWORKS];
            int count = 0;
            m_network.search_flashair(ref rows, ref count);
            m_networkList.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                m_networkList.Items.Add(rows[i]);
            }
            m_statusLabel.Text = count == 0 ? StringManager.GetMessage("ID_NOFLASHAIR") : "";
            showState();
        }

        /// <summary>
        /// Puts the SSID of the picked row, less its "(quality)" ending, into the SSID box.
        /// </summary>
        private void networkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string row = m_networkList.SelectedItem as string;
            if (row != null)
            {
                m_ssidBox.Text = row.Substring(0, row.LastIndexOf('('));
            }
        }

        /// <summary>
        /// Connects to the SSID in the box when it is in range; an empty password box gives an
        /// open profile. The connection is then polled by the connect timer.
        /// </summary>
        private void connectButton_Click(object sender, EventArgs e)
        {
            string ssid = m_ssidBox.Text;
            if (ssid.Length == 0)
            {
                showStatus("ID_SAVE_WEB_ACCESS_SETTNGS_ERR_SSID");
                return;
            }
            if (!m_network.search_flashair2(ssid))
            {
                showStatus("ID_NOFLASHAIR");
                return;
            }
            string password = m_passwordBox.Text.Length == 0 ? null : m_passwordBox.Text;
            if (!m_network.direct_connect(ssid, password))
            {
                showStatus("ID_SAVE_WEB_ACCESS_SETTINGS_ERROR");
                return;
            }
            m_connectedSsid = ssid;
            showStatus("ID_FANETSETTING_MESSAGE");
            m_connectTries = 0;
            m_connectTimer.Start();
        }

        /// <summary>
        /// One poll of the connection: once connected, checks that the card answers; after the
        /// last try, gives up.
        /// </summary>
        private void checkConnection()
        {
            m_connectTries++;
            if (showState() == "connected")
            {
                m_connectTimer.Stop();
                showStatus(m_network.checkConnectFA() == HttpStatusCode.OK ? "ID_ACCESS_CHECK" : "ID_SAVE_WEB_ACCESS_SETTINGS_ERROR");
            }
            else if (m_connectTries >= CONNECT_POLL_TRIES)
            {
                m_connectTimer.Stop();
                showStatus("ID_SAVE_WEB_ACCESS_SETTINGS_ERROR");
            }
        }

        /// <summary>
        /// Disconnects from the SSID last connected to, else the one in the box.
        /// </summary>
        private void disconnectButton_Click(object sender, EventArgs e)
        {
            m_connectTimer.Stop();
            m_network.disconnect(m_connectedSsid != null ? m_connectedSsid : m_ssidBox.Text);
            m_connectedSsid = null;
            m_statusLabel.Text = "";
            showState();
        }

        /// <summary>
        /// Offers a desktop shortcut when the desktop holds none.
        /// </summary>
        private void MainPage_Shown(object sender, EventArgs e)
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), StringManager.GetMessage("ID_APPLICATION_NAME") + ".lnk");
            if (!File.Exists(path)
                && MessageBox.Show(this, StringManager.GetMessage("ID_SHORTCUTCHECK_MESSAGE_WIN"), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                createShortcut(path);
            }
        }

        /// <summary>
        /// Makes a shortcut to this program at the path through the Windows Script Host shell.
        /// </summary>
        private static void createShortcut(string path)
        {
            object shell = Microsoft.VisualBasic.Interaction.CreateObject("WScript.Shell");
            IWshRuntimeLibrary.IWshShortcut shortcut = (IWshRuntimeLibrary.IWshShortcut)shell.GetType().InvokeMember("CreateShortcut", BindingFlags.InvokeMethod, null, shell, new object[] { path });
            shortcut.TargetPath = Application.ExecutablePath;
            shortcut.Description = StringManager.GetMessage("ID_SCCOMMENT_MESSAGE");
            shortcut.Save();
        }
    }
}
