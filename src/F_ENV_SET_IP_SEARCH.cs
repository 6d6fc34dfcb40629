/*
 * Scans the local IPv4 /24 subnet for hosts that answer an HTTP echo request and lets the user
 * pick one from a grid. The constructor builds the controls and starts the scan; FillIPsList
 * derives the subnet prefix, probes all 254 host addresses in parallel through TryPingServices,
 * sorts the responders with SortIps and loads them into posGrid1. Selecting a row copies its
 * address into the public posTextBox1, which a caller reads after the Choose button sets
 * DialogResult to OK. The refresh icon reruns the same scan.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using ZENMETOR.Util;
using System.Windows.Forms;
using System.Linq;
using POSBANK.CustomControl;

namespace ZENMETOR.Util
{
    public partial class F_ENV_SET_IP_SEARCH : POSForm
    {
        public F_ENV_SET_IP_SEARCH()
        {
            InitializeComponent();
            // Leaves only row 0, which holds the IP column caption, so scan results start at row
            // 1.
            posGrid1.Rows.Count = 1;
            InitializeTheForm();
            // FillIPsList is async void, so the constructor returns before the scan ends and the
            // grid fills in later.
            FillIPsList();
        }

        private void InitializeTheForm()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            richTextBox1.Text = "If server ip of the server not in the list, check the following:\r\n\r\n" +
                                "1- make sure that POPsService is running. else you may need to enter it manually.\r\n" +
                                "2- try to turn off the fire wall in public and private mode.";
        }
        
        /// <summary>
        /// Shows a wait form for the whole scan and disposes it once the grid is filled.
        /// </summary>
        private async void FillIPsList()
        {
            F_BAS_WAIT_PROGRESS w = new F_BAS_WAIT_PROGRESS();
            w.Show();
            string hostName = System.Net.Dns.GetHostName();

            System.Net.IPHostEntry myIP = System.Net.Dns.GetHostEntry(hostName);
            IPAddress localAddress = myIP.AddressList.FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
            string firstOccurance = localAddress?.ToString() ?? "";

            string segment = GetNthIndex(firstOccurance, '.', 3);
            string[] allIPs = new string[254];

            for (int k = 1; k <= 254; k++)
            {
                allIPs[k-1] = segment + "." + k;
            }

            // Responders come back from a ConcurrentBag in no fixed order, so they are sorted
            // next.
            allIPs = await TryPingServices(allIPs);

            allIPs = SortIps(allIPs.ToList(), firstOccurance).ToArray();
            
            ClearGridRows();
            allIPs.ToList().ForEach(x => posGrid1.AddItem(x));

            // Called directly so the text box matches the selected row after the grid is refilled.
            posGrid1_SelChange(null, null);
            // Dispose, not Close: this dialog is usually modal by now, and Mono ignores Close on
            // the form that the modal dialog disabled.
            w.Dispose();
        }

        /// <summary>
        /// Orders addresses by their last octet. If the machine's own address responded, it is
        /// replaced by "localhost" at the top of the list.
        /// </summary>
        private List<string> SortIps(List<string> ipList, string myIp)
        {
            bool containMe = false;
            ipList = ipList.OrderBy(x => int.Parse(x.Split('.')[3])).ToList();

            foreach (string ip in ipList)
            {
                if (ip == myIp)
                {
                    containMe = true;
                }
            }

            if (containMe)
            {
                ipList.Remove(myIp);
                ipList.Insert(0, "localhost");
            }

            return ipList;
        }

        /// <summary>
        /// Collects the addresses whose ICMP ping reply reports Success; any exception drops that
        /// address.
        /// </summary>
        private async Task<string[]> TryPingIp(string[] allIPs)
        {            
            var allIPsBag = new ConcurrentBag<string>(allIPs);

            var successEchoIP = new ConcurrentBag<string>();
            Parallel.ForEach(allIPsBag, async ip =>
            {
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        Ping p = new Ping();
                        var reply = p.Send(ip);
                        if (reply.Status == IPStatus.Success)
                        {
                            successEchoIP.Add(ip);
                        }                        
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            });

            return successEchoIP.ToArray();
        }

        /// <summary>
        /// Returns the part of s before the nth occurrence of t, or an empty string if t occurs
        /// fewer than n times.
        /// </summary>
        public string GetNthIndex(string s, char t, int n)
        {
            int count = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == t)
                {
                    count++;
                    if (count == n)
                    {
                        return s.Substring(0, i);
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Sends a GET to each candidate's port 41256 at /enterprise/Echo with a three-second
        /// timeout. Only a 200 OK counts as a server; timeouts and refused connections throw and
        /// are skipped.
        /// </summary>
        private async Task<string[]> TryPingServices(string[] allIPs)
        {
            var allIPsBag = new ConcurrentBag<string>(allIPs);
            var successEchoIP = new ConcurrentBag<string>();
            // The blocking scan runs on a pool thread, so the dialog and the wait form stay
            // responsive; FillIPsList resumes on the UI thread once it is done.
            await Task.Run(() => Parallel.ForEach(allIPsBag, ip =>
            {
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        client.Timeout = TimeSpan.FromSeconds(3);

                        // Blocking on Result is acceptable here because each call runs on a pool
                        // thread inside Parallel.ForEach.
                        var res = client.GetAsync($"http://{ip}:41256/enterprise/Echo").Result;
                        if (res.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            successEchoIP.Add(ip);
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }));

            return successEchoIP.ToArray();
        }

        private void posButton3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void posGrid1_Click(object sender, EventArgs e)
        {

        }

        private void posButton2_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form and tells the caller to read posTextBox1.
            this.DialogResult = DialogResult.OK;
        }

        private void pbIconButton2_Click(object sender, EventArgs e)
        {
            this.FillIPsList();
        }

        private void ClearGridRows()
        {
            if (posGrid1.Rows.Count > 1)
            {
                while (posGrid1.Rows.Count > 1)
                {
                    // Removes every row after the caption row in one call, so the loop exits after
                    // a single pass.
                    posGrid1.Rows.RemoveRange(1, posGrid1.Rows.Count - 1);
                }
            }
        }

        private void pbIconButton1_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel.
            this.Close();
        }

        private void posGrid1_SelChange(object sender, EventArgs e)
        {
            try
            {
                // Reads column 0 of the selected row. If RowSel does not point to a valid row, the
                // indexer throws and the text box is cleared instead.
                posTextBox1.Text = posGrid1.Rows[posGrid1.RowSel][0] + "";
            }
            catch 
            {                
                posTextBox1.Text = string.Empty;
            }
        }
    }
}
