// Stands in for StarMicronics.StarIO (Star printer port): the bytes written go to <port>.out in the working folder; the printer is always online.
using System;
using System.IO;

namespace StarMicronics.StarIO
{
    public class Port
    {
        private readonly string m_strFile;

        private Port(string strFile)
        {
            m_strFile = strFile;
        }

        /// <summary>
        /// The settings and timeout are ignored and nothing is opened, so no PortException is ever
        /// thrown, unlike StarIO when a port cannot be opened.
        /// </summary>
        public static Port GetPort(string portName, string portSettings, int ioRequestTimeoutMillis)
        {
            string strName = portName;
            foreach (char c in ":\\/*?\"<>|")
            {
                strName = strName.Replace(c, '_');
            }
            return new Port(Path.Combine(Environment.CurrentDirectory, strName + ".out"));
        }

        public static void ReleasePort(Port port)
        {
        }

        public uint WritePort(byte[] writeBuffer, uint offset, uint size)
        {
            using (FileStream fs = new FileStream(m_strFile, FileMode.Append, FileAccess.Write))
            {
                fs.Write(writeBuffer, (int)offset, (int)size);
            }
            return size;
        }

        public StarPrinterStatus GetParsedStatus()
        {
            return new StarPrinterStatus();
        }
    }

    public class StarPrinterStatus
    {
        public bool Offline;
    }
}
