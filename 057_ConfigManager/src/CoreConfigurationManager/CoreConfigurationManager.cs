/*
 * Inspects the local machine's network setup: it lists the IPv4 addresses of the network
 * interfaces, resolves the host's own IPv4 address through DNS, tests whether a port is free, and
 * finds which process holds a port by running netstat. GetCurrentIP is the shared anchor:
 * GetIpList uses it to flag the address in use, and IsFreePort and GetPIDUsingPort use it as the
 * address to test or match. Most failures are logged as fatal and raised as
 * ConfigManagerException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Net;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using SynchronizerLog;

namespace  CoreConfigurationManager
{

    public static class CoreConfigManager
    {
        /// <summary>
        /// Builds one NIC per IPv4 unicast address, so an interface with two IPv4 addresses yields
        /// two entries and IPv6 addresses are skipped. Throws if no entry was collected.
        /// </summary>
        public  static List<NIC> GetIpList()
        {
            List<NIC> lstips = new List<NIC>();

            NetworkInterface[] networks = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface network in networks)
            {
                foreach (var ipinfo in network.GetIPProperties().UnicastAddresses)
                {

                    if (ipinfo.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        NIC n = new NIC() { Name = network.Name, Description = network.Description, IP = ipinfo.Address.ToString(), SupportIPV4 = false, SupportIPV6 = false, CurrentlyInUse =false };

                        // Because of the else-if, SupportIPV6 is set only on interfaces that do
                        // not report IPv4 support.
                        if (network.Supports(NetworkInterfaceComponent.IPv4))
                        {
                            n.SupportIPV4 = true;
                        }
                        else if (network.Supports(NetworkInterfaceComponent.IPv6))
                        {
                            n.SupportIPV6 = true;
                        }

                        // Resolves the host IP through DNS again for every address found, and a
                        // failure there leaves this method as a ConfigManagerException.
                        if (GetCurrentIP() == n.IP)
                        {
                            n.CurrentlyInUse = true;
                        }


                        lstips.Add(n);
                        n = null;
                    }
                }
            }

            if (lstips.Count == 0)
            {
                SynchronizerLog.Logger.LogFatal("GetIpList", "No network adapters with an IPv4 address in the system", null);
                throw new ConfigManagerException("No network adapters with an IPv4 address in the system");
            }
            else
            {
                return lstips;
            }
        }

     
        /// <summary>
        /// Returns the first IPv4 address in the DNS entry for the local host name, and throws if
        /// the entry has only IPv6 addresses. A SocketException is rewrapped with its own message;
        /// the exception thrown inside the try is not a SocketException, so it passes through
        /// unchanged.
        /// </summary>
        public  static string GetCurrentIP()
        {
            try
            {
                IPHostEntry host;

                host = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }

                SynchronizerLog.Logger.LogFatal("GetCurrentIP", "IP no configured", null);
                throw new ConfigManagerException("IP no configured");
            }
            catch (SocketException e)
            {
                SynchronizerLog.Logger.LogFatal("GetCurrentIP", "IP no configured", null);
                throw new ConfigManagerException(e.Message);
            }

        }



        /// <summary>
        /// Both bounds are inclusive, so 5000 to 5002 tests three ports. Equal bounds are rejected
        /// as well, so a single port must be checked with IsFreePort.
        /// </summary>
        public static List<int> GetFreePortsByRange(int InitialRange, int EndRange)
        {
            if (InitialRange >= EndRange)
            {
                throw new ConfigManagerException("Initial range can not be greather than end range");
            }
            else
            {
                List<int> portRange = new List<int>();
              
                for (int i = InitialRange; i <= EndRange; i++)
                {

                    if (IsFreePort(i) == true)
                    {
                        portRange.Add(i);
                    }
                }

                return portRange;
            }
        }

        /// <summary>
        /// A port is busy if any active TCP listener uses it on any address. Otherwise a UDP socket
        /// is connected to the host's IPv4 address on that port, and the port counts as free when
        /// the socket reports itself connected. A UDP Connect sends no packet; it only records the
        /// default remote end point. Errors thrown by Connect are not caught here.
        /// </summary>
        public static bool IsFreePort(int Port)
        {

            //Get the local listeners
            IPGlobalProperties ipGP = IPGlobalProperties.GetIPGlobalProperties();
            IPEndPoint[] localPortListeners = ipGP.GetActiveTcpListeners();
            foreach (IPEndPoint endPoint in localPortListeners)
            {
                if (endPoint.Port == Port)
                {
                    return false;
                }
            }

            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            bool result = false;

            s.Connect(GetCurrentIP(), Port);
            if (s.Connected)
            {
                result = true;
                s.Close();
            }
            else
            {
                result = false;
            }

            return result;
        }


        /// <summary>
        /// Returns -1 when IsFreePort finds the port free or when netstat exits with a nonzero
        /// code. Otherwise it scans the netstat output for the process that owns the port.
        /// </summary>
        public static int GetPIDUsingPort(int Port)
        {

            if (IsFreePort(Port))
            {
                return -1;
            }
            else
            {
                int pid = -1;

                string ip = GetCurrentIP();
                

                string strCmdText;
                strCmdText = "-a -n -o";

                

                try
                {
                    using (Process p = new Process())
                    {
                        ProcessStartInfo startInfo = new ProcessStartInfo();

                        startInfo.Arguments = strCmdText;
                        startInfo.FileName = "netstat.exe";

                        startInfo.UseShellExecute = false;
                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        startInfo.RedirectStandardInput = true;
                        startInfo.RedirectStandardOutput = true;
                        startInfo.RedirectStandardError = true;

                        p.StartInfo = startInfo;

                        p.Start();

                        StreamReader stdOutput = p.StandardOutput;
                        StreamReader stdError = p.StandardError;

                        string content = stdOutput.ReadToEnd() + stdError.ReadToEnd();
                        p.WaitForExit();
                        int exitCode = p.ExitCode;

                        if (exitCode.ToString() != "0")
                        {
                            return -1;
                        }
                        else
                        {
                            foreach (string line in Regex.Split(content, "\r\n"))
                            {
                                // netstat lines start with spaces, so tokens[0] is empty, the
                                // protocol sits at tokens[1] and the local address at tokens[2].
                                string[] tokens = Regex.Split(line, "\\s+");

                                if (tokens.Length > 4)
                                {
                                    if (tokens[1].Equals("UDP") || tokens[1].Equals("TCP"))
                                    {
                                        string localAddress = Regex.Replace(tokens[2], @"\[(.*?)\]", "1.1.1.1");

                                        if (localAddress == ip + ":" + Port.ToString() || localAddress == "0.0.0.0:" + Port.ToString() || localAddress == "127.0.0.1:" + Port.ToString())
                                        {
                                            pid = tokens[1] == "UDP" ? Convert.ToInt32(tokens[4]) : Convert.ToInt32(tokens[5]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                
                    SynchronizerLog.Logger.LogFatal("GetPIDUsingPort", ex.Message, null);
                    // A failure to start netstat or to convert a PID token ends up here and is
                    // raised as ConfigManagerException.
                    throw new ConfigManagerException(ex.Message);
                }


  



                return pid;
            }
        }

        /// <summary>
        /// Returns the process name, or "-" when no running process has this PID (including the -1
        /// from GetPIDUsingPort) or the lookup fails in any other way.
        /// </summary>
        public static string GetDescriptionPID(int pid)
        {
            try
            {
                return Process.GetProcessById(pid).ProcessName;
            }

            catch (Exception)
            {
                return "-";
            }
        }



    }
    /// <summary>
    /// Data holder filled by GetIpList, one instance per IPv4 address of an interface.
    /// </summary>
    public class NIC
    {
        public String Name { get; set; }
        public String Description { get; set; }
        public String IP { get; set; }
        public bool SupportIPV4 { get; set; }
        public bool SupportIPV6 { get; set; }
        public bool CurrentlyInUse { get; set; }
        
    }

    public class ConfigManagerException : Exception
    {
        /// <summary>
        /// Every message gets the "Configuration Manager Exception:" prefix, so wrapping the
        /// message of an existing ConfigManagerException repeats the prefix.
        /// </summary>
        public ConfigManagerException(string message = "Exception no specified") : base("Configuration Manager Exception:" + message)
        {
        }
    }
}
