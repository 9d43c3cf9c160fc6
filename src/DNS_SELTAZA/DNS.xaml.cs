/*
 * Runs a WPF window of network lookups that all write into one shared results list. A reverse
 * lookup turns a typed IP address into a host name and address list, a button shows this machine's
 * IPv4 address, and picking a record type in the query combo box appends a line for that type. The
 * combo box is enabled only while the domain box has text, and it is disabled again after each
 * pick. The list can be cleared, or saved to a text file that is then opened in Notepad.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Threading;

namespace DNS_SELTAZA

{
    
    public partial class DNS : Window
    {
 

        /// <summary>
        /// Static, so one value is shared by every instance of this window; getDomen copies the
        /// domain box text into it.
        /// </summary>
        private static string DomenotDNS;



        public DNS()
        {
            InitializeComponent();

            cbQuery.Items.Add("MX");
            cbQuery.Items.Add("SOA");
            cbQuery.Items.Add("NS");
            cbQuery.Items.Add("A");
            cbQuery.Items.Add("TXT");
            // Starts disabled so no record type can be picked until the domain box has text;
            // txtDomen_TextChanged and bIzborOvozm_Click turn it back on.
            cbQuery.IsEnabled = false;
        }

        private void btnReverse_Click(object sender, RoutedEventArgs e)
        {
                              

                try
                {
                    // Only the exact empty string is refused here; whitespace reaches Parse, which
                    // throws, and the catch shows that message.
                    if (txtIP.Text != "")
                    {
                        

                        // Parse throws FormatException on text that is not an address, and the
                        // lookup throws when no host answers; the catch below shows either message.
                        IPAddress ip = IPAddress.Parse(txtIP.Text);
                        IPHostEntry entry = Dns.GetHostByAddress(ip);
                        IPAddress[] IpList = entry.AddressList;

                        // Results are appended, not replaced, and the blank items at the start and
                        // end separate this block from earlier output.
                        lstRezulat.Items.Add(" ");
                        lstRezulat.Items.Add("Reverse DNS Lookup:");
                        lstRezulat.Items.Add("Host name : " + entry.HostName);
                        lstRezulat.Items.Add("IP address list : ");

                        for (int i = 0; i < IpList.Length; i++)
                        {
                            lstRezulat.Items.Add(IpList[i]);
                        }

                        lstRezulat.Items.Add(" ");
                    }
                    else
                    {
                        MessageBox.Show("Insert Ip Address!");
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

        }

        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The domain is trimmed here but not in txtDomen_TextChanged, so a box holding
                // only spaces enables the combo yet lands in the warning branch.
                if (txtDomen.Text.Trim() != "" && cbQuery.SelectedIndex != -1)
                {

                    // Items are plain strings, so SelectedValue is the item itself and matches
                    // exactly one of the five literals added in the constructor.
                    string test2 = cbQuery.SelectedValue.ToString();

                    if (test2 == "A")
                    {

                        lstRezulat.Items.Add("A records ... Trail Version! ");
                    }

                    if (test2 == "NS")
                    {

                        lstRezulat.Items.Add("NS records ... Trail Version! ");
                    }

                    if (test2 == "MX")
                    {

                        lstRezulat.Items.Add("MX records ... Trail Version! ");
                    }

                    if (test2 == "SOA")
                    {

                        lstRezulat.Items.Add("SOA records ... Trail Version! ");
                    }

                    if (test2 == "TXT")
                    {

                        lstRezulat.Items.Add("TXT records ... Trail Version! ");
                    }

                    // Disabling after each pick means the user must edit the domain, press Enter
                    // or click bIzborOvozm before choosing again.
                    cbQuery.IsEnabled = false;
                }
                else
                {
                    MessageBox.Show("Error performing DNS lookup!!!, or Invalid Host name!", "Attention! ", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        private void txtDomen_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtDomen.Text == "")
            {
                cbQuery.IsEnabled = false;
            }
            else
                cbQuery.IsEnabled = true;
        }

        private void btnIzbrishi_Click(object sender, RoutedEventArgs e)
        {
            lstRezulat.Items.Clear();
        }

        private void txtDomen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // KeyEventArgs derives from RoutedEventArgs, so Enter in the domain box reuses the
                // button handler directly.
                bIzborOvozm_Click(sender, e);
            }
        }

        private void bIzborOvozm_Click(object sender, RoutedEventArgs e)
        {
            cbQuery.IsEnabled = true;
        }

        private void getDomen()
        {
            DomenotDNS = txtDomen.Text;            
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                    // Creating the folder first lets WriteAllLines succeed on first use; any
                    // failure at this level falls to the outer catch, which shows nothing.
                    if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\InternetContentControl DNS Lookup Query Tool\") == false)
                    {
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\InternetContentControl DNS Lookup Query Tool\");
                    }

                    string curFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\InternetContentControl DNS Lookup Query Tool\FendaTia DNS Lookup Query Tool.txt";
                    
                    try
                    {
                        
                        // Each list item becomes one line through ToString, so IPAddress items are
                        // written in their text form.
                        string[] Lines = new string[lstRezulat.Items.Count];
                        
                        for (int i = 0; i < lstRezulat.Items.Count; i++)
                        {

                            Lines[i] = lstRezulat.Items[i].ToString();
                        }
                        
                        // Overwrites any earlier save; Encoding.Unicode writes UTF-16
                        // little-endian with a byte-order mark.
                        File.WriteAllLines(curFile, Lines, Encoding.Unicode);
                        Process.Start("notepad.exe", curFile);
                        Thread.Sleep(1000);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        // After a failed write or Notepad launch the file is removed, and errors
                        // from the delete itself are ignored.
                        try
                        {
                            File.Delete(curFile);
                        }
                        catch
                        {
                        }
                    }
            }
            catch
            {
                
            }
        }

        private void btnMyIP_Click(object sender, RoutedEventArgs e)
        {
            // Stays "?" when the host has no IPv4 address.
            string localIP = "?";
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                }

            }
            lstRezulat.Items.Add(@"");
            lstRezulat.Items.Add(@"My Ip Address is:");
            lstRezulat.Items.Add(localIP);
            lstRezulat.Items.Add(@"");
        }
    }
}
