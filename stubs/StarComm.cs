// Stands in for the StarComm Star printer control: a print job's text and commands go to <port>.out (COMn or LPTn) in the working folder.
using System;
using System.IO;
using System.Text;

public class StarComm
{
    public enum PrinterCommands
    {
        ESC_A,
        FF,
        CUT_1_POINT_AFTER_PRINTING,
        Open_Cashdrawer_1,
        Open_Cashdrawer_2
    }

    private bool m_bSerial;
    private StringBuilder m_sbJob = new StringBuilder();

    public bool ShowDirectSerial
    {
        get { return m_bSerial; }
        set { m_bSerial = value; }
    }

    public bool ShowDirectParallel
    {
        get { return !m_bSerial; }
        set { m_bSerial = !value; }
    }

    public int SerialPortNum { get; set; }
    public int ParallelPortNum { get; set; }

    public void StarComm_InitializePrintJob()
    {
        m_sbJob.Length = 0;
    }

    /// <summary>
    /// A command is written by its name in brackets, e.g. [Open_Cashdrawer_1].
    /// </summary>
    public void StarComm_Command(PrinterCommands command)
    {
        m_sbJob.Append("[" + command + "]");
    }

    public void StarComm_Output(string text)
    {
        m_sbJob.Append(text);
    }

    public void StarComm_Print()
    {
        string strPort = m_bSerial ? "COM" + SerialPortNum : "LPT" + ParallelPortNum;
        File.AppendAllText(Path.Combine(Environment.CurrentDirectory, strPort + ".out"), m_sbJob.ToString());
        m_sbJob.Length = 0;
    }
}
