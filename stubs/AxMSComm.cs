// Stands in for the MSComm ActiveX serial control (AxMSCommLib.AxMSComm, caller-ID modem): opening port n reads COMn.txt in the working folder as incoming data; Output is appended to COMn.out.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace AxMSCommLib
{
    public class AxMSComm : Control, ISupportInitialize
    {
        private const short comEvReceive = 2;

        private bool m_bPortOpen;
        private string m_strInBuffer = "";
        private short m_sCommEvent;
        private Timer m_timerReceive;

        public event EventHandler OnComm;

        public short CommPort { get; set; } = 1;
        public string Settings { get; set; }
        public short RThreshold { get; set; }
        public bool RTSEnable { get; set; }
        public bool DTREnable { get; set; }
        public short InputLen { get; set; }
        public AxHost.State OcxState { get; set; }

        /// <summary>
        /// Opening the port takes the text of COMn.txt, if there is one, as received data; OnComm is
        /// raised from the message loop, as a modem's data would arrive after the port opens.
        /// </summary>
        public bool PortOpen
        {
            get { return m_bPortOpen; }
            set
            {
                m_bPortOpen = value;
                m_strInBuffer = "";
                if (m_timerReceive != null)
                {
                    m_timerReceive.Stop();
                }
                if (!value)
                {
                    return;
                }
                string strFile = Path.Combine(Environment.CurrentDirectory, "COM" + CommPort + ".txt");
                if (File.Exists(strFile))
                {
                    m_strInBuffer = File.ReadAllText(strFile);
                }
                if (m_strInBuffer.Length > 0)
                {
                    if (m_timerReceive == null)
                    {
                        m_timerReceive = new Timer();
                        m_timerReceive.Interval = 500;
                        m_timerReceive.Tick += new EventHandler(vTimerReceive_Tick);
                    }
                    m_timerReceive.Start();
                }
            }
        }

        public short InBufferCount
        {
            get { return (short)m_strInBuffer.Length; }
        }

        public short CommEvent
        {
            get { return m_sCommEvent; }
        }

        /// <summary>
        /// Takes InputLen characters from the received data (all of it when InputLen is 0).
        /// </summary>
        public object Input
        {
            get
            {
                int iLen = (InputLen <= 0 || InputLen > m_strInBuffer.Length) ? m_strInBuffer.Length : InputLen;
                string strInput = m_strInBuffer.Substring(0, iLen);
                m_strInBuffer = m_strInBuffer.Substring(iLen);
                return strInput;
            }
        }

        public object Output
        {
            get { return null; }
            set
            {
                File.AppendAllText(Path.Combine(Environment.CurrentDirectory, "COM" + CommPort + ".out"), Convert.ToString(value));
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void vTimerReceive_Tick(object sender, EventArgs e)
        {
            m_timerReceive.Stop();
            // OnComm is raised while data is left and the handler takes some of it.
            while (m_bPortOpen && m_strInBuffer.Length > 0 && OnComm != null)
            {
                int iBefore = m_strInBuffer.Length;
                m_sCommEvent = comEvReceive;
                OnComm(this, EventArgs.Empty);
                if (m_strInBuffer.Length >= iBefore)
                {
                    break;
                }
            }
        }
    }
}
