// Stands in for HidLibrary (USB HID card reader and scale): a device is there when hid-<vendorId>-<productId>.dat is in the working folder, and its bytes are read once as a report.
using System;
using System.Collections.Generic;
using System.IO;

namespace HidLibrary
{
    public static class HidDevices
    {
        public static IEnumerable<HidDevice> Enumerate(int vendorId, params int[] productIds)
        {
            List<HidDevice> listDevices = new List<HidDevice>();
            foreach (int iProductId in productIds)
            {
                string strFile = Path.Combine(Environment.CurrentDirectory, "hid-" + vendorId + "-" + iProductId + ".dat");
                if (File.Exists(strFile))
                {
                    listDevices.Add(new HidDevice(strFile));
                }
            }
            return listDevices;
        }
    }

    public class HidDevice
    {
        public delegate void ReadReportCallback(HidReport report);

        public event Action Inserted;
        public event Action Removed;

        private readonly string m_strFile;
        private bool m_bRead;

        internal HidDevice(string strFile)
        {
            m_strFile = strFile;
        }

        public bool IsConnected
        {
            get { return File.Exists(m_strFile); }
        }

        public bool MonitorDeviceEvents { get; set; }

        public void OpenDevice()
        {
        }

        public void CloseDevice()
        {
        }

        /// <summary>
        /// The first call hands the file's bytes to the callback at once, on the caller's thread;
        /// later calls wait for a report that never comes.
        /// </summary>
        public void ReadReport(ReadReportCallback callback)
        {
            if (m_bRead || !IsConnected)
            {
                return;
            }
            m_bRead = true;
            HidReport report = new HidReport();
            report.Data = File.ReadAllBytes(m_strFile);
            report.ReadStatus = HidDeviceData.ReadStatus.Success;
            callback(report);
        }
    }

    public class HidReport
    {
        public byte[] Data { get; set; }
        public HidDeviceData.ReadStatus ReadStatus { get; set; }
    }

    public class HidDeviceData
    {
        public enum ReadStatus
        {
            Success
        }
    }
}
