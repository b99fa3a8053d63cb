/*
 * Starts and stops two helper executables and answers connectivity questions. It finds a helper by
 * scanning all processes for a case-insensitive name match against ClientConstants, and each
 * launch first kills a running copy. Online-order connectivity needs both a running EzOrderClient
 * and the registry value Online Order Connection set to OK. Internet connectivity is judged from
 * the IPv4 routing table by looking for a default route, with the result passed through the static
 * bInternetConnect field.
 */
namespace EzOrder
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class OnlineOrderHandler
    {
        /// <summary>
        /// Mirrors the Win32 routing row: fourteen 4-byte fields, so Marshal.SizeOf gives 56 bytes,
        /// the stride used to step through the raw table.
        /// </summary>
        public struct MIB_IPFORWARDROW
        {
            public uint dwForwardDest;         // destination IP address
            public uint dwForwardMask;         // destination IP address mask
            public uint dwForwardPolicy;       // Reserved. Use policy option defined for routing protocol.
            public uint dwForwardNextHop;      // IP address of next hop
            public uint dwForwardIfIndex;      // local index for forwarding interface
            public uint dwForwardType;         // see route types
            public uint dwForwardProto;        // routing mechanism by which this route was learned
            public uint dwForwardAge;          // seconds since learned
            public uint dwForwardNextHopAS;    // AS number of next hop
            public int dwForwardMetric1;      // metric protocol specific metric
            public int dwForwardMetric2;      // metric protocol specific metric
            public int dwForwardMetric3;      // metric protocol specific metric
            public int dwForwardMetric4;      // metric protocol specific metric
            public int dwForwardMetric5;      // metric protocol specific metric
        }

        /// <summary>
        /// Used only as a holder while parsing; the raw buffer begins with a 4-byte entry count
        /// followed by the rows.
        /// </summary>
        public struct MIB_IPFORWARDTABLE
        {
            public int dwNumEntries;
            public MIB_IPFORWARDROW[] table;
        }

        /// <summary>
        /// Win32 error code returned when the supplied buffer is too small; the size probe in
        /// getIpForwardTable depends on it.
        /// </summary>
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
       
        private static bool bInternetConnect = false;

        /// <summary>
        /// bIsEzOrderClientRunning(false) sleeps one second whenever the client is found, so this
        /// check takes at least a second in the connected case. The registry comparison is exact
        /// and case-sensitive.
        /// </summary>
        public static bool bConnectToOnlineOrderServer()
        {
            bool bConnected = false;
            if (bIsEzOrderClientRunning(false) && //if EzOrderClient is running
                (ReadFromRegistry.getRegistryValue("Online Order Connection", ClientConstants.ROOT_REGISTRY_KEY) == "OK"))//and can connect to server
            {
                bConnected = true;
            }
            else { bConnected = false; }

            return bConnected;
        }

        public static bool bIsInternetConnected()
        {
            getIpForwardTable();
            return bInternetConnect;
        }

        //============check internet connection============//
        public static void getIpForwardTable()
        {
            // Reset first so a failed or empty lookup reports no connection.
            bInternetConnect = false;
            int structSize = 0;
            byte[] bytes = new byte[structSize];
            int result = 0;

            // A zero-length buffer makes the first call fail with ERROR_INSUFFICIENT_BUFFER and
            // write the needed size into structSize; any other result leaves the flag false.
            result = WIN32Wrapper.GetIpForwardTable(bytes, out structSize, false);
            if (result == ERROR_INSUFFICIENT_BUFFER)
            {
                bytes = new byte[structSize];

                MIB_IPFORWARDTABLE routeTable = new MIB_IPFORWARDTABLE();
                int ofset = 0;
                routeTable.dwNumEntries = Convert.ToInt32(bytes[ofset]);

                result = WIN32Wrapper.GetIpForwardTable(bytes, out structSize, false);

                // The count is the first Int32 in the buffer and the rows follow it, so row i
                // starts at 4 + i * 56, with dwForwardDest as its first field. With three routes,
                // the destinations are read at offsets 4, 60 and 116.
                routeTable.dwNumEntries = BitConverter.ToInt32(bytes, ofset);
                routeTable.table = new MIB_IPFORWARDROW[routeTable.dwNumEntries];
                ofset += sizeof(int);
                int rowSize = Marshal.SizeOf(typeof(MIB_IPFORWARDROW));
                for (int i = 0; i < routeTable.dwNumEntries; i++)
                {
                    routeTable.table[i].dwForwardDest = BitConverter.ToUInt32(bytes, ofset + i * rowSize);
                    uint ip = routeTable.table[i].dwForwardDest;
                    if (ip == 0)
                    {
                        bInternetConnect = true;
                        return;
                    }
                }
            }
        }

        //============build online order connection============//

        public static void vLaunchEzOrderClient(string strAppPath, string strClientID,
                                        string strServer, string strLookupFolder,
                                        string strMobileLookupFolder, int iShowWindow,
                                        int iServerPort)
        {
            try
            {
                // Kills a client that is already running first; when one is found,
                // bIsEzOrderClientRunning waits a second before returning.
                bIsEzOrderClientRunning(true);
                
                Process myProcess = new Process();
                myProcess.EnableRaisingEvents = false;
                String appPath = strAppPath + "\\EzOrderClient.exe";
                // When the executable is missing, nothing is started and nothing is reported.
                if (File.Exists(appPath) == true)
                {
                    String strShow = "0";
                    // 99 starts the client minimized and 1 starts it hidden, both passing show
                    // flag 1; any other value hides it and passes 0.
                    if (iShowWindow == 99)
                    {
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                        strShow = "1";
                    }
                    else if (iShowWindow == 1)
                    {
                        strShow = "1";
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    }
                    else
                    {
                        strShow = "0";
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    }

                    myProcess.StartInfo.WorkingDirectory = strAppPath;
                    myProcess.StartInfo.FileName = "EzOrderClient.exe";
                    // Six double-quoted arguments in fixed order: client ID, server, lookup
                    // folder, mobile lookup folder, show flag, port. For example, iShowWindow 1
                    // with port 8080 ends the line in "1" "8080".
                    string strArg = '\"' + strClientID + '\"' + " "
                                        + '\"' + strServer + '\"' + " "
                                        + '\"' + strLookupFolder + '\"' + " "
                                        + '\"' + strMobileLookupFolder + '\"' + " "
                                        + '\"' + strShow + '\"' + " "
                                        + '\"' + iServerPort.ToString() + '\"';

                    myProcess.StartInfo.Arguments = strArg;

                    myProcess.Start();
                }

            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns Process.Start's result, or false when the executable is missing or the launch
        /// throws; exceptions are logged through Form1.vAddLogRecord.
        /// </summary>
        public static bool vLaunchSelfOrderService(string strAppPath,int iServerPort, int iShowWindow)
        {
            bool result = false;
            try
            {
                bIsSelfOrderServiceRunning(true);
                Process myProcess = new Process();
                myProcess.EnableRaisingEvents = false;
                String appPath = strAppPath + "\\SelfOrderService\\SelfOrderService.Api.exe";
                if (File.Exists(appPath) == true)
                {
                    if (iShowWindow == 99)
                    {
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;
                    }
                    else
                    {
                        myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    }

                    myProcess.StartInfo.WorkingDirectory = strAppPath + "\\SelfOrderService\\";
                    myProcess.StartInfo.FileName = "SelfOrderService.Api.exe";
                    if (System.Environment.OSVersion.Version.Major >= 6)
                    {
                        myProcess.StartInfo.Verb = "runas";
                    }
                    // The port and the raw iShowWindow value are passed quoted, for example "8080"
                    // "99".
                    string strArg = "\"" + iServerPort.ToString()
                                    + "\" \"" + iShowWindow + "\"";
                    myProcess.StartInfo.Arguments = strArg;

                    result = myProcess.Start();
                }

            }
            catch (System.Exception e)
            {
                result = false;
                Form1.vAddLogRecord("unable to launch SelfOrderService" + e.ToString());
            }
            return result;
        }

        //process : EzOrderClient
        public static bool bIsEzOrderClientRunning(bool bKillIt)
        {
            Process[] pro = Process.GetProcesses();//获取已开启的所有进程   

            for (int i = 0; i < pro.Length; i++)//遍历所有查找到的进程   
            {
                // A process whose name can't be read keeps the empty name and never matches.
                string strName = "";
                try
                {
                    strName = pro[i].ProcessName;
                }
                catch (InvalidOperationException)
                {
                    // Mono still lists a child that has just exited; it has no name.
                }
                // ProcessName has no .exe extension. Only the first match is handled: it is killed
                // when bKillIt is set, and the one-second sleep follows every match, killed or
                // not. Kill is not caught here, so its exceptions reach the caller.
                if (strName.ToLower() == ClientConstants.EzOrderClientProcName.ToLower())
                {
                    if (bKillIt == true)
                        pro[i].Kill();
                    System.Threading.Thread.Sleep(1000);
                    return true;
                }
            }
            return false;
        }
        //process : SelfOrderService
        public static bool bIsSelfOrderServiceRunning(bool bKillIt)
        {
            Process[] pro = Process.GetProcesses();//获取已开启的所有进程

            for (int i = 0; i < pro.Length; i++)//遍历所有查找到的进程   
            {
                string strName = "";
                try
                {
                    strName = pro[i].ProcessName;
                }
                catch (InvalidOperationException)
                {
                    // Mono still lists a child that has just exited; it has no name.
                }
                // Same scan as bIsEzOrderClientRunning, against SelfOrderServiceName.
                if (strName.ToLower() == ClientConstants.SelfOrderServiceName.ToLower())
                {
                    if (bKillIt == true)
                        pro[i].Kill();
                    System.Threading.Thread.Sleep(1000);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Closing the connection means killing the first EzOrderClient process found, then waiting
        /// a second.
        /// </summary>
        public static void vCloseOnlineConnection()
        {
            bIsEzOrderClientRunning(true);
        }
    }
}
