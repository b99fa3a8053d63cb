/*
 * Exports a sequence of objects to an in-memory Excel workbook through EPPlus, and adds a generic
 * ForEach helper. ToExcel writes one row per item by reflecting over its properties, with an
 * optional header row of property names. ToExcel2 builds on a template file and fills a named
 * sheet from each item's tab-separated ToString text. Both methods return the MemoryStream they
 * created.
 */
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CalbeNix
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Enumerates the sequence at once and runs the action on each element in order, unlike
        /// deferred LINQ operators.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence)
            {
                action(item);
            }
        }


        /// <summary>
        /// Adds a worksheet named after T and writes each readable property of each item into its
        /// own column, storing every value as text.
        /// </summary>
        public static MemoryStream ToExcel<T>(this IEnumerable<T> items, bool isHeader, string ExcelTemplate)
        {
            MemoryStream stream = new MemoryStream();
            using (ExcelPackage package = new ExcelPackage(stream))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add(typeof(T).Name);
                int row = 1;
                int col;


                if (isHeader)
                {
                    col = 1;
                    // Header names come from the properties of T, but the rows below come from
                    // each item's runtime type, so columns line up only when both expose the same
                    // properties in the same order.
                    foreach (PropertyInfo pInfo in typeof(T).GetProperties())
                    {
                        ws.Cells[row, col].Value = pInfo.Name;
                        col++;
                    }
                    row = 2;
                }

                foreach (var item in items)
                {
                    col = 1;

                    foreach (var pInfo in item.GetType().GetProperties())
                    {
                        if (pInfo.CanRead)
                        {
                            // DisplayFormatAttribute only affects DateTime values; without the
                            // attribute, "{0}" formats the value with its default string
                            // conversion.
                            var attrib = pInfo.GetCustomAttributes(typeof(DisplayFormatAttribute), false);

                            // Default formatter.
                            var format = "{0}";

                            if (attrib.Any())
                            {
                                var attribute = attrib[0] as DisplayFormatAttribute;
                                format = attribute.DataFormatString;
                            }

                            var obj = pInfo.GetValue(item, null);

                            if (obj == null)
                            {
                                // A null value still fills its cell with an empty string, so the
                                // later columns keep their positions.
                                ws.Cells[row, col].Value = "";
                            }
                            else if (obj.GetType() == typeof(string))
                            {
                                ws.Cells[row, col].Value = obj.ToString();
                            }
                            else if (obj.GetType() == typeof(DateTime))
                            {
                                var val = (DateTime)obj;
                                ws.Cells[row, col].Value = string.Format(format, val);
                            }
                            else
                            {
                                ws.Cells[row, col].Value = obj.ToString();
                            }
                        }
                        // The column advances even for a property that cannot be read, which keeps
                        // the row aligned with the header.
                        col++;

                    }
                    row++;
                }

                for (int i = 1; i < typeof(T).GetProperties().Count(); i++)
                {
                    ws.Column(i).AutoFit();
                }

                package.Save();
            }

            return stream;
        }


        /// <summary>
        /// Opens the workbook at the ExcelTemplate path and adds a sheet called WorkSheetName,
        /// where each item becomes one row of text cells.
        /// </summary>
        public static MemoryStream ToExcel2<T>(this IEnumerable<T> items, string WorkSheetName, List<string> headers, string ExcelTemplate)
        {
            MemoryStream stream = new MemoryStream();
            FileInfo template = new FileInfo(ExcelTemplate);
            using (ExcelPackage package = new ExcelPackage(template))
            {
                ExcelWorksheet ws = package.Workbook.Worksheets.Add(WorkSheetName);
                int row = 1;
                int col;

                // With an empty header list, data starts on row 1.
                if (headers.Count() > 0)
                {
                    col = 1;

                    foreach (string head in headers)
                    {
                        ws.Cells[row, col].Value = head.ToString();
                        col++;
                    }
                    row = 2;
                }
                foreach (var item in items)
                {
                    col = 1;
                    // Each tab-separated field becomes one cell, so "A\tB\t" fills three cells:
                    // "A", "B" and an empty one.
                    var arrs = item.ToString().Split('\t');

                    foreach (string detail in arrs)
                    {
                        // Values are written as strings, so Excel does not treat numeric text as
                        // numbers.
                        ws.Cells[row, col].Value = detail.ToString();
                        col++;
                    }
                    row++;
                }

                for (int i = 1; i < typeof(T).GetProperties().Count(); i++)
                {
                    ws.Column(i).AutoFit();
                }

                package.Save();
            }
            return stream;
        }

    }
}
