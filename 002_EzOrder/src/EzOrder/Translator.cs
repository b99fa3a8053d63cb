using System;
using System.IO;
using OfficeOpenXml;

namespace EzOrder
{
    /// <summary>
    /// Control captions in another language from EzOrderLanguage.xlsx. Each sheet is named after
    /// a tab page; its first row holds the titles Yes, Name, English and one column per language,
    /// each further row a control's name and captions ("Title" is the tab page's own). language
    /// chooses the column by its title; empty chooses the first language after English.
    /// </summary>
    public static class Translator
    {
        public static string language;

        private static string m_strFile;
        private static DateTime m_dtFile;
        private static ExcelPackage m_package;

        /// <summary>
        /// Caption of control strName on sheet strSheet in the chosen language; "" when the file,
        /// sheet, row or caption is missing, or the row's Yes column is 0.
        /// </summary>
        public static string FindCtrlText2(string strFile, string strSheet, string strName)
        {
            FileInfo file = new FileInfo(strFile.Replace('\\', '/'));
            if (!file.Exists)
                return "";
            if (m_package == null || m_strFile != file.FullName || m_dtFile != file.LastWriteTime)
            {
                if (m_package != null)
                    m_package.Dispose();
                m_package = new ExcelPackage(file);
                m_strFile = file.FullName;
                m_dtFile = file.LastWriteTime;
            }
            ExcelWorksheet sheet = m_package.Workbook.Worksheets[strSheet];
            if (sheet == null || sheet.Dimension == null)
                return "";

            int iColumn = 0;
            for (int c = 3; c <= sheet.Dimension.End.Column && iColumn == 0; c++)
            {
                if (string.IsNullOrEmpty(language) ? c == 4 : string.Equals(sheet.Cells[1, c].Text, language, StringComparison.OrdinalIgnoreCase))
                    iColumn = c;
            }
            if (iColumn == 0)
                return "";
            for (int r = 2; r <= sheet.Dimension.End.Row; r++)
            {
                if (sheet.Cells[r, 2].Text == strName)
                    return sheet.Cells[r, 1].Text == "0" ? "" : sheet.Cells[r, iColumn].Text;
            }
            return "";
        }
    }
}
