/*
 * Writes a two-dimensional string array into a new Excel workbook through COM interop, formats the
 * first array row as a header, saves a copy to the given path, then quits Excel and releases its
 * COM objects.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace EvteNia
{
    public static class ToExcel
    {
        public static void ArrayToExcel(string[,] data, string fileName)
        {
            int Col = data.GetLength(1);
            int Row = data.GetLength(0);
            Excel.Application excelApp = new Excel.ApplicationClass();
            Excel.WorkbookClass wb = (Excel.WorkbookClass)excelApp.Workbooks.Add(true);
            Excel.Worksheet ws = (Excel.Worksheet)wb.ActiveSheet;

            for (int i = 0; i < Col; i++)
                ws.Cells[1, i + 1] = data[0, i];

            // Array row i goes to sheet row i + 1, and the leading apostrophe makes Excel store
            // each value as text.
            for (int i = 0; i < Row; i++)
                for (int j = 0; j < Col; j++)
                    ws.Cells[i + 1, j + 1] = "'" + data[i, j];
            int t = Col;
            string EndColName = "";
            while (t > 0)
            {
                // Turns the column count into letters in base 26 without a zero digit: for 28,
                // (28+25)%26=1 gives 'B', then t=1 gives 'A', so "AB".
                EndColName = Convert.ToChar(65 + (t + 25) % 26) + EndColName;
                t = (t - 1) / 26;
            }

            string EndPos = EndColName + Convert.ToString(Row + 1);
            // EndColName now names the last header cell, such as "AB1".
            EndColName += '1';
            ws.get_Range("A1", EndColName).Font.Size = 12;
            ws.get_Range("A1", EndColName).Font.Bold = true;
            ws.get_Range("A1", EndColName).VerticalAlignment = Excel.XlVAlign.xlVAlignCenter;
            ws.get_Range("A1", EndColName).HorizontalAlignment = Excel.XlHAlign.xlHAlignCenter;

            ws.get_Range("A2", EndPos).Font.Size = 12;
            ws.get_Range("A2", EndPos).Font.Bold = false;

            wb.SaveCopyAs(fileName);
            // Passing false closes the workbook without saving, because SaveCopyAs has already
            // written the file.
            wb.Close(false, fileName, null);
            excelApp.Workbooks.Close();
            excelApp.Quit();
            Marshal.ReleaseComObject(excelApp);
            Marshal.ReleaseComObject(wb);
            Marshal.ReleaseComObject(ws);

            ws = null;
            wb = null;
            excelApp = null;
            GC.Collect();
        }
    }
}
