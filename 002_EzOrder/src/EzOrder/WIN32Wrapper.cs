using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Media;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace EzOrder
{
    /// <summary>
    /// Managed versions of the Windows calls the program uses: profile (INI) strings, shell,
    /// sound, the route table, window messages and the zip helpers for the licence request.
    /// </summary>
    public class WIN32Wrapper
    {
        private const int ERROR_SUCCESS = 0;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int CB_SHOWDROPDOWN = 0x014F;
        private const int SE_ERR_NOASSOC = 31;

        private static ZipArchive m_zipArchive = null;

        //============INI files, like GetPrivateProfileString/WritePrivateProfileString============//

        /// <summary>
        /// The value of key in [section], trimmed, or null where the file, section or key is missing.
        /// </summary>
        public static string GetINIValue(string strFile, string strSection, string strKey)
        {
            return strReadINIValue(strFile, strSection, strKey, Encoding.Default);
        }

        /// <summary>
        /// Same as GetINIValue; a file without a byte order mark is read as UTF-8.
        /// </summary>
        public static string GetINIValueW(string strFile, string strSection, string strKey)
        {
            return strReadINIValue(strFile, strSection, strKey, Encoding.UTF8);
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section, or adds the section at the
        /// end of the file (creating the file). A null value removes the key. The rest of the file,
        /// its line ends and its encoding are kept.
        /// </summary>
        public static void WriteINIValue(string strFile, string strSection, string strKey, string strValue)
        {
            try
            {
                string strPath = strLocalPath(strFile);
                byte[] abOld = new byte[0];
                if (File.Exists(strPath))
                    abOld = File.ReadAllBytes(strPath);
                Encoding enc = Encoding.Default;
                string strText = "";
                using (StreamReader sr = new StreamReader(new MemoryStream(abOld), enc, true))
                {
                    strText = sr.ReadToEnd();
                    enc = sr.CurrentEncoding;
                }
                byte[] abBom = enc.GetPreamble();
                bool bHasBom = abBom.Length > 0 && abOld.Length >= abBom.Length;
                for (int i = 0; bHasBom && i < abBom.Length; i++)
                    bHasBom = (abOld[i] == abBom[i]);

                string strNewLine = (strText.Contains("\r\n") || !strText.Contains("\n")) ? "\r\n" : "\n";
                List<string> alLines = (strText.Length == 0) ? new List<string>() : alSplitLines(strText);
                bool bEndsWithNewLine = strText.EndsWith("\n");
                if (bEndsWithNewLine)
                    alLines.RemoveAt(alLines.Count - 1);

                string strLine = strKey + "=" + strValue;
                int iSection = iFindSection(alLines, strSection);
                int iKey = (iSection >= 0) ? iFindKey(alLines, iSection, strKey) : -1;
                if (iKey >= 0)
                {
                    if (strValue == null)
                        alLines.RemoveAt(iKey);
                    else
                        alLines[iKey] = strLine;
                }
                else if (strValue == null)
                {
                    return;
                }
                else if (iSection >= 0)
                {
                    int iLast = iSection;
                    for (int i = iSection + 1; i < alLines.Count && !bIsSectionLine(alLines[i]); i++)
                    {
                        if (alLines[i].Trim().Length > 0)
                            iLast = i;
                    }
                    alLines.Insert(iLast + 1, strLine);
                    if (iLast + 2 == alLines.Count)
                        bEndsWithNewLine = true;
                }
                else
                {
                    alLines.Add("[" + strSection + "]");
                    alLines.Add(strLine);
                    bEndsWithNewLine = true;
                }

                string strNew = string.Join(strNewLine, alLines.ToArray()) + (bEndsWithNewLine ? strNewLine : "");
                using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
                {
                    if (bHasBom)
                        fs.Write(abBom, 0, abBom.Length);
                    byte[] abNew = enc.GetBytes(strNew);
                    fs.Write(abNew, 0, abNew.Length);
                }
            }
            catch (Exception)
            {
            }
        }

        private static string strReadINIValue(string strFile, string strSection, string strKey, Encoding enc)
        {
            try
            {
                string strPath = strLocalPath(strFile);
                if (strPath == null || strSection == null || strKey == null || !File.Exists(strPath))
                    return null;
                List<string> alLines = alSplitLines(File.ReadAllText(strPath, enc));
                int iSection = iFindSection(alLines, strSection);
                if (iSection < 0)
                    return null;
                int iKey = iFindKey(alLines, iSection, strKey);
                if (iKey < 0)
                    return null;
                string strLine = alLines[iKey];
                string strValue = strLine.Substring(strLine.IndexOf('=') + 1).Trim();
                // Like the Windows call, one pair of matching quotes around the value is dropped.
                if (strValue.Length >= 2 && (strValue[0] == '"' || strValue[0] == '\'') && strValue[strValue.Length - 1] == strValue[0])
                    strValue = strValue.Substring(1, strValue.Length - 2);
                return strValue;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static List<string> alSplitLines(string strText)
        {
            List<string> alLines = new List<string>(strText.Split('\n'));
            for (int i = 0; i < alLines.Count; i++)
            {
                if (alLines[i].EndsWith("\r"))
                    alLines[i] = alLines[i].Substring(0, alLines[i].Length - 1);
            }
            return alLines;
        }

        private static bool bIsSectionLine(string strLine)
        {
            string str = strLine.Trim();
            return str.StartsWith("[") && str.IndexOf(']') > 0;
        }

        private static int iFindSection(List<string> alLines, string strSection)
        {
            for (int i = 0; i < alLines.Count; i++)
            {
                if (!bIsSectionLine(alLines[i]))
                    continue;
                string str = alLines[i].Trim();
                string strName = str.Substring(1, str.IndexOf(']') - 1).Trim();
                if (string.Equals(strName, strSection.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int iFindKey(List<string> alLines, int iSection, string strKey)
        {
            for (int i = iSection + 1; i < alLines.Count && !bIsSectionLine(alLines[i]); i++)
            {
                string str = alLines[i].Trim();
                int idx = str.IndexOf('=');
                if (str.StartsWith(";") || idx < 0)
                    continue;
                if (string.Equals(str.Substring(0, idx).Trim(), strKey.Trim(), StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The callers build Windows paths ("\\"); elsewhere they become the local separator.
        /// </summary>
        private static string strLocalPath(string strPath)
        {
            if (strPath != null && Path.DirectorySeparatorChar != '\\')
                strPath = strPath.Replace('\\', Path.DirectorySeparatorChar);
            return strPath;
        }

        //============shell, sound, windows============//

        /// <summary>
        /// Opens the file with its associated program. Like ShellExecute: above 32 is success.
        /// </summary>
        public static int ShellExecuteEx(int hWnd, string strVerb, string strFile, string strParameters, string strDirectory, int iShowCmd)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(strLocalPath(strFile), strParameters);
                psi.UseShellExecute = true;
                psi.Verb = strVerb;
                if (!string.IsNullOrEmpty(strDirectory))
                    psi.WorkingDirectory = strLocalPath(strDirectory);
                psi.WindowStyle = (iShowCmd == 0) ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal;
                Process.Start(psi);
                return 42;
            }
            catch (Exception)
            {
                return SE_ERR_NOASSOC;
            }
        }

        /// <summary>
        /// Plays a .wav file to its end. Mono's PlaySync never returns (and keeps a core busy) where
        /// there is no sound device, so the sound is played for the length its header gives and then
        /// stopped.
        /// </summary>
        public static bool PlaySound(string strWAVfile)
        {
            try
            {
                string strPath = strLocalPath(strWAVfile);
                byte[] abWav = File.ReadAllBytes(strPath);
                int iByteRate = (abWav.Length >= 44) ? BitConverter.ToInt32(abWav, 28) : 0;
                int iMilliseconds = (iByteRate > 0) ? (int)((abWav.Length - 44) * 1000L / iByteRate) : 0;
                using (SoundPlayer player = new SoundPlayer(new MemoryStream(abWav)))
                {
                    player.Load();
                    player.Play();
                    System.Threading.Thread.Sleep(iMilliseconds);
                    player.Stop();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool Beep(int iFrequency, int iDuration)
        {
            try
            {
                Console.Beep(iFrequency, iDuration);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// CB_SHOWDROPDOWN opens or closes a combo box's list. Other messages have no managed
        /// counterpart here: they do nothing and give 0.
        /// </summary>
        public static int SendMessage(int hWnd, int iMsg, int wParam, IntPtr lParam)
        {
            ComboBox comboBox = Control.FromHandle(new IntPtr(hWnd)) as ComboBox;
            if (iMsg == CB_SHOWDROPDOWN && comboBox != null)
            {
                comboBox.DroppedDown = (wParam != 0);
                return 1;
            }
            return 0;
        }

        //============route table============//

        /// <summary>
        /// GetIpForwardTable: a DWORD entry count, then one 14-DWORD MIB_IPFORWARDROW per route.
        /// Only the default routes (0.0.0.0/0 through each gateway of an interface that is up) are
        /// known to System.Net.NetworkInformation. pdwSize gives the size needed; a buffer shorter
        /// than that gives ERROR_INSUFFICIENT_BUFFER.
        /// </summary>
        public static int GetIpForwardTable(byte[] pIpForwardTable, out int pdwSize, bool bOrder)
        {
            List<uint[]> alRows = new List<uint[]>();
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up)
                        continue;
                    IPInterfaceProperties props = nic.GetIPProperties();
                    uint uIfIndex = 0;
                    IPv4InterfaceProperties ipv4 = props.GetIPv4Properties();
                    if (ipv4 != null)
                        uIfIndex = (uint)ipv4.Index;
                    foreach (GatewayIPAddressInformation gw in props.GatewayAddresses)
                    {
                        if (gw.Address.AddressFamily != AddressFamily.InterNetwork)
                            continue;
                        uint uNextHop = BitConverter.ToUInt32(gw.Address.GetAddressBytes(), 0);
                        // dest, mask, policy, next hop, if index, type 4 (indirect), proto 3 (static),
                        // age, next hop AS, metric 1, metrics 2-5 unused (-1)
                        alRows.Add(new uint[] { 0, 0, 0, uNextHop, uIfIndex, 4, 3, 0, 0, 0,
                            uint.MaxValue, uint.MaxValue, uint.MaxValue, uint.MaxValue });
                    }
                }
            }
            catch (Exception)
            {
            }

            pdwSize = 4 + alRows.Count * 14 * 4;
            if (pIpForwardTable == null || pIpForwardTable.Length < pdwSize)
                return ERROR_INSUFFICIENT_BUFFER;

            Array.Copy(BitConverter.GetBytes(alRows.Count), 0, pIpForwardTable, 0, 4);
            int iOffset = 4;
            foreach (uint[] auRow in alRows)
            {
                foreach (uint u in auRow)
                {
                    Array.Copy(BitConverter.GetBytes(u), 0, pIpForwardTable, iOffset, 4);
                    iOffset += 4;
                }
            }
            return ERROR_SUCCESS;
        }

        //============zip for the licence request============//

        /// <summary>
        /// Writes the program's daily logs (*.log in the Log folder beside strLogFile) one after
        /// another into strLogFile, so that it can be added to the zip. 0 on success.
        /// </summary>
        public static int ZipLogFile(int iDebugLog, string strLogFile)
        {
            try
            {
                string strPath = strLocalPath(strLogFile);
                string strLogFolder = Path.Combine(Path.GetDirectoryName(strPath), "Log");
                using (StreamWriter sw = new StreamWriter(strPath, false))
                {
                    if (Directory.Exists(strLogFolder))
                    {
                        string[] astrFiles = Directory.GetFiles(strLogFolder, "*.log");
                        Array.Sort(astrFiles);
                        foreach (string strFile in astrFiles)
                        {
                            sw.WriteLine("==== " + Path.GetFileName(strFile) + " ====");
                            using (StreamReader sr = new StreamReader(new FileStream(strFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                            {
                                sw.Write(sr.ReadToEnd());
                            }
                        }
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Starts a new zip file (replacing one that is there). 0 on success.
        /// </summary>
        public static int OpenZip(string strZipFile)
        {
            try
            {
                CloseZip();
                FileStream fs = new FileStream(strLocalPath(strZipFile), FileMode.Create, FileAccess.ReadWrite);
                m_zipArchive = new ZipArchive(fs, ZipArchiveMode.Create);
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Adds the file, under its own name, to the zip opened by OpenZip. 0 on success.
        /// </summary>
        public static int AddNewFile(string strFile, int iIndex)
        {
            try
            {
                if (m_zipArchive == null)
                    return 1;
                string strPath = strLocalPath(strFile);
                ZipArchiveEntry entry = m_zipArchive.CreateEntry(Path.GetFileName(strPath));
                using (Stream sIn = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (Stream sOut = entry.Open())
                {
                    sIn.CopyTo(sOut);
                }
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
        }

        /// <summary>
        /// Finishes and closes the zip. 0 on success.
        /// </summary>
        public static int CloseZip()
        {
            try
            {
                if (m_zipArchive != null)
                    m_zipArchive.Dispose();
                return 0;
            }
            catch (Exception)
            {
                return 1;
            }
            finally
            {
                m_zipArchive = null;
            }
        }
    }
}
