using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;
using OfficeOpenXml;
using System.ComponentModel.DataAnnotations;
using System.Reflection;


namespace EzOrder
{
    public static class StringExtensions
    {
        public static string AmIDebugOrReleaseString(string debugString, string releaseString)
        {
#if DEBUG
            return debugString;
#else
            return releaseString;
#endif
        }

        public static string SpaceCamelCase(this string input)
        {
            string s = Regex.Replace(input, "([a-z](?=[A-Z])|[A-Z](?=[A-Z][a-z]))", "$1 ");
            return s;
        }
    }

    public static class EnumerableExtensions
    {

        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (T item in sequence)
                action(item);
        }

        public static MemoryStream ToExcel<T>(this IEnumerable<T> items, bool isHeader, String ExcelTemplate)
        {
            MemoryStream stream = new MemoryStream();

            using (ExcelPackage pck = new ExcelPackage(stream))
            {
                var ws = pck.Workbook.Worksheets.Add(typeof(T).Name);
                int rows = 1;

                if ( isHeader == true)
                {
                    int hcol = 1;
                    foreach (PropertyInfo prop in typeof(T).GetProperties())
                    {
                        ws.Cells[rows, hcol].Value = prop.Name;
                        hcol++;
                    }
                    rows = 2;
                }

                foreach (T item in items)
                {
                    int col = 1;
                    foreach (PropertyInfo pi in item.GetType().GetProperties())
                    {
                        if (pi.CanRead)
                        {
                            var attributes = pi.GetCustomAttributes(typeof(DisplayFormatAttribute), false);
                            string format = "{0}";
                            
                            if (attributes.Any())
                            {
                                var att = attributes.First() as DisplayFormatAttribute;
                                format = att.DataFormatString;
                            }

                            var value = pi.GetValue(item, null);

                            if (value == null)
                            {
                                ws.Cells[rows, col].Value = "";
                            }
                            else
                            {
                                if ( value.GetType() == typeof(System.String))
                                {
                                    ws.Cells[rows, col].Value = value.ToString();
                                }
                                else if (value.GetType() == typeof(DateTime))
                                {
                                    DateTime dt = (DateTime)value;
                                    ws.Cells[rows, col].Value = String.Format(format, dt);
                                }
                                else
                                {
                                    ws.Cells[rows, col].Value = value.ToString();
                                }
                            }
                        }
                        col++;
                    }
                    rows++;
                }

                for (int i = 1; i <= typeof(T).GetProperties().Count(); i++)
                {
                    ws.Column(i).AutoFit();
                }

                // save our new workbook and we are done!
                pck.Save();
            }

            return stream;
        }

        public static MemoryStream ToExcel2<T>(this IEnumerable<T> items, String WorkSheetName, List<String> headers, String ExcelTemplate)
        {
            MemoryStream stream = new MemoryStream();
           
            FileInfo existingFile = new FileInfo(ExcelTemplate);

            using (ExcelPackage pck = new ExcelPackage(existingFile))
            {
                var ws = pck.Workbook.Worksheets.Add(WorkSheetName);
                int rows = 1;

                if (headers.Count() > 0)
                {
                    int hcol = 1;
                    foreach (String heading in headers)
                    {
                        ws.Cells[rows, hcol].Value = heading.ToString();
                        hcol++;
                    }
                    rows = 2;
                }

                foreach (T item in items)
                {
                    int col = 1;

                    string[] list = item.ToString().Split('\t');
                    foreach (string value in list)
                    {
                        ws.Cells[rows, col].Value = value.ToString();
                        col++;
                    }
                    rows++;
                }

                for (int i = 1; i < typeof(T).GetProperties().Count(); i++)
                {
                    ws.Column(i).AutoFit();
                }

                // save our new workbook and we are done!
                pck.Save();
            }

            return stream;
        }
    }
}
