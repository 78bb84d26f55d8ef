/*
 * Runs the TCP link to tablets and phones and the report-server hooks of the main form.
 * StartNetwork opens the listener and, when "reportserver" is set, adds the sync menu entries;
 * SendReportAuto sends the pay sync and then the day report on a background thread after a
 * payment. Each accepted socket is wrapped in a DoiTuong_Socket, added to the shared DSDT list
 * under a lock, and re-armed for reading after every chunk; received text and count changes reach
 * the UI thread through BeginInvoke. SendMessage writes to one listed connection or, with a null
 * target, to all of them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace talvozo
{
    public delegate void DeviceCountHandler();

    public delegate void DeviceMessageHandler(string message);

    public class DoiTuong_Socket
    {
        /// <summary>
        /// The connected socket; DeviceDataReceived closes it when a read ends the connection.
        /// </summary>
        public Socket socket;
        /// <summary>
        /// One buffer per connection, reused by every BeginReceive on it, so a chunk is at most
        /// 1024 bytes.
        /// </summary>
        public byte[] buffer = new byte[1024];
    }

    public partial class FormMain : Form
    {
        private Socket listenSocket;

        /// <summary>
        /// Run once at start: the device port, the network menu when a report server is set, and
        /// the stock warning.
        /// </summary>
        public void StartNetwork()
        {
            StartDeviceListener();
            // An empty "reportserver" value means no report server, so the sync entries are not
            // added and the network menu keeps its visibility.
            if (db.getConfigString("reportserver") != "")
            {
                toolStripMenuItemHelper_NetworkActivation.DropDownItems.Add("Đồng bộ hóa đơn", null, ButtonSyncPay_Click);
                toolStripMenuItemHelper_NetworkActivation.DropDownItems.Add("Đồng bộ trạng thái bàn", null, ButtonSyncStatus_Click);
                toolStripMenuItemHelper_NetworkActivation.DropDownItems.Add("Đặt lại đồng bộ hóa đơn", null, ButtonResetSync_Click);
                toolStripMenuItemHelper_NetworkActivation.Visible = true;
            }
            checkStoreWarn();
        }

        /// <summary>
        /// After a payment: stock warning, then the pay records and the day report are sent on a
        /// background thread when a report server is set.
        /// </summary>
        void SendReportAuto()
        {
            checkStoreWarn();
            if (db.getConfigString("reportserver") == "")
            {
                return;
            }
            // Pay records are sent before the day report, one after the other on the same thread.
            Thread thread = new Thread(delegate ()
            {
                sendpaysync_server();
                sendreport_server();
            });
            // A background thread does not keep the process alive when the form closes.
            thread.IsBackground = true;
            thread.Start();
        }

        private void lbReportTime_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(new ThreadStart(sendreport_server));
            thread.IsBackground = true;
            thread.Start();
        }

        public void checkStoreWarn()
        {
            DataTable dt = db.checkStoreItemWarn();
            storeWarnText = "";
            foreach (DataRow row in dt.Rows)
            {
                // One line per row: column 0, column 2 with at most two decimals (2.500 shows as
                // 2.5), then column 1.
                storeWarnText = storeWarnText + row[0] + ": " + Convert.ToDecimal(row[2]).ToString("0.##") + " " + row[1] + "\n";
            }
            toolStripStatusLabelWarn.Text = dt.Rows.Count == 0 ? "Bình thường" : "Sắp hết " + dt.Rows.Count + " mặt hàng";
            toolStripStatusLabelWarn.ForeColor = dt.Rows.Count == 0 ? SystemColors.ControlText : Color.DarkRed;
        }

        private void toolStripMenuItemManagement_CustomersManagement_Click(object sender, EventArgs e)
        {
            // Each management handler returns without opening its form when checkAccess rejects
            // the clicked item.
            if (!checkAccess(sender)) return;
            showForm(new FormManagerCustomer());
        }

        private void toolStripMenuItemManagement_InvoicesManagement_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender)) return;
            showForm(new FormManagerDebt());
        }

        private void toolStripMenuItemManagement_CashBook_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender)) return;
            showForm(new FormCashBook());
        }

        private void toolStripMenuItemSettings_SetQuantity_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender)) return;
            showForm(new FormIngredient());
        }

        private void toolStripMenuItemSystem_HistoryActivity_Click(object sender, EventArgs e)
        {
            if (!checkAccess(sender)) return;
            showForm(new FormReportLog());
        }

        private void toolStripMenuItemHelper_ActivateManageTheInternet_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemHelper_ActiveReport_Click(object sender, EventArgs e)
        {
        }

        private void toolStripMenuItemHelper_ActivatedSendingSMS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the device port (config "deviceport") for tablets and phones.
        /// </summary>
        public void StartDeviceListener()
        {
            int port = db.getConfigInt("deviceport");
            // A zero or negative port leaves the device listener off, and listenSocket stays null.
            if (port <= 0)
            {
                return;
            }
            try
            {
                listenSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listenSocket.Bind(new IPEndPoint(IPAddress.Any, port));
                // Up to 10 pending connections can queue before they are accepted.
                listenSocket.Listen(10);
                listenSocket.BeginAccept(asyncCallback1, null);
            }
            catch
            {
                // On a bind or listen failure listenSocket is set back to null, so the close
                // handler skips it.
                listenSocket = null;
            }
        }

        private void DeviceAccepted(IAsyncResult ar)
        {
            try
            {
                DoiTuong_Socket dt = new DoiTuong_Socket();
                dt.socket = listenSocket.EndAccept(ar);
                // The lock is needed because accept and receive callbacks run on pool threads
                // while SendMessage walks the same list.
                lock (DSDT)
                {
                    DSDT.Add(dt);
                }
                // Labels may only be touched on the UI thread, so the count refresh is posted
                // through BeginInvoke.
                BeginInvoke(uiCallback1);
                dt.socket.BeginReceive(dt.buffer, 0, dt.buffer.Length, SocketFlags.None, asyncCallback2, dt);
                // Accepting is re-armed only after the new connection is listed and reading.
                listenSocket.BeginAccept(asyncCallback1, null);
            }
            catch
            {
            }
        }

        private void DeviceDataReceived(IAsyncResult ar)
        {
            DoiTuong_Socket dt = (DoiTuong_Socket)ar.AsyncState;
            try
            {
                // EndReceive returns 0 when the peer has closed the connection.
                int n = dt.socket.EndReceive(ar);
                if (n > 0)
                {
                    // Each chunk is decoded as UTF-8 on its own and posted to the UI thread before
                    // the next read is started.
                    BeginInvoke(uiCallback2, Encoding.UTF8.GetString(dt.buffer, 0, n));
                    dt.socket.BeginReceive(dt.buffer, 0, dt.buffer.Length, SocketFlags.None, asyncCallback2, dt);
                    return;
                }
            }
            catch
            {
            }
            // Reached on a zero-byte read or any exception: the socket is closed, unlisted, and
            // the count shown again.
            dt.socket.Close();
            lock (DSDT)
            {
                DSDT.Remove(dt);
            }
            BeginInvoke(uiCallback1);
        }

        private void ShowDeviceCount()
        {
            label_trangthai_ketnoi_dienthoai.Text = DSDT.Count == 0 ? "Không có smartphone kết nối" : DSDT.Count + " thiết bị kết nối";
        }

        private void ShowDeviceMessage(string message)
        {
            label_trangthai_ketnoi_dienthoai.Text = DSDT.Count + " thiết bị kết nối: " + message;
        }

        public void SendMessage(DoiTuong_Socket target, string msg)
        {
            byte[] data = Encoding.UTF8.GetBytes(msg);
            lock (DSDT)
            {
                foreach (DoiTuong_Socket dt in DSDT)
                {
                    // A null target sends to every connection; otherwise only the one matching the
                    // given object.
                    if (target == null || target == dt)
                    {
                        try
                        {
                            // A failed send is ignored, so the remaining connections still get the
                            // message.
                            dt.socket.Send(data);
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
    }
}
