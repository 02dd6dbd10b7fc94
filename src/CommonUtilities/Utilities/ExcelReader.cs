/*
 * Opens a workbook file for reading and hands the stream to ExcelDataReader's factory, which picks
 * the reader for the file's format. GetTable then walks the reader's sheets, finds the one whose
 * name matches, and copies its cells into a DataTable. Column types are inferred from the cell
 * values. Instances come only from GetExcelReader, because the constructor is private. GetTable
 * can be called more than once, since it rewinds the reader first. Close, or Dispose, releases the
 * reader and then the stream.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace Utilities
{
    /// <summary>
    /// Reads one sheet of an Excel workbook (.xls or .xlsx) into a DataTable through ExcelDataReader.
    /// </summary>
    public class ExcelReader : IDisposable
    {
        private Stream stream;
        private IExcelDataReader reader;
        private string sheetName;
        private bool firstRowHasColumnNames;

        private ExcelReader()
        {
        }

        public static ExcelReader GetExcelReader(string fileName, string sheetName, bool firstRowHasColumnNames)
        {
            ExcelReader excelReader = new ExcelReader();
            excelReader.sheetName = sheetName;
            excelReader.firstRowHasColumnNames = firstRowHasColumnNames;
            // FileShare.ReadWrite lets the workbook be opened while another program still has it
            // open for writing.
            excelReader.stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            try
            {
                excelReader.reader = ExcelReaderFactory.CreateReader(excelReader.stream);
            }
            catch
            {
                // If the factory throws, for example on a file that is not a workbook, the stream
                // opened above is closed before the exception is rethrown.
                excelReader.Close();
                throw;
            }
            return excelReader;
        }

        public DataTable GetTable()
        {
            // Reset returns to the first sheet, so each call searches every sheet from the start.
            reader.Reset();
            do
            {
                if (string.Equals(reader.Name, sheetName, StringComparison.OrdinalIgnoreCase))
                {
                    return ReadSheet();
                }
            }
            while (reader.NextResult());

            // Reached only when no sheet name matched, compared case-insensitively.
            throw new ApplicationException("ERROR : Sheet " + sheetName + " was not found in the Excel file");
        }

        private DataTable ReadSheet()
        {
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[reader.FieldCount];
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = reader.GetValue(i);
                }
                rows.Add(values);
            }

            // Rows can have different FieldCount values, so the table is made as wide as the
            // widest row.
            int columnCount = 0;
            foreach (object[] values in rows)
            {
                columnCount = Math.Max(columnCount, values.Length);
            }

            DataTable table = new DataTable(sheetName);
            // When headers are requested but the sheet has no rows, firstDataRow stays 0 and every
            // column gets a ColumnN name.
            int firstDataRow = firstRowHasColumnNames && rows.Count > 0 ? 1 : 0;
            for (int i = 0; i < columnCount; i++)
            {
                string columnName = null;
                if (firstDataRow == 1 && i < rows[0].Length && rows[0][i] != null)
                {
                    columnName = rows[0][i].ToString().Trim();
                }
                // A blank header, or one already used, falls back to a position name: headers
                // "Id", "Id" give columns Id and Column2.
                if (string.IsNullOrEmpty(columnName) || table.Columns.Contains(columnName))
                {
                    columnName = "Column" + (i + 1);
                }
                table.Columns.Add(columnName, GetColumnType(rows, firstDataRow, i));
            }

            for (int r = firstDataRow; r < rows.Count; r++)
            {
                DataRow dataRow = table.NewRow();
                for (int i = 0; i < rows[r].Length; i++)
                {
                    // Null cells become DBNull. Cells past the end of a shorter row are never
                    // assigned.
                    dataRow[i] = rows[r][i] ?? DBNull.Value;
                }
                table.Rows.Add(dataRow);
            }
            return table;
        }

        private static Type GetColumnType(List<object[]> rows, int firstDataRow, int column)
        {
            // The column takes the type of its non-null data cells. One double and one string give
            // object, and a column with no values gives string.
            Type columnType = null;
            for (int r = firstDataRow; r < rows.Count; r++)
            {
                if (column >= rows[r].Length || rows[r][column] == null)
                {
                    continue;
                }
                Type valueType = rows[r][column].GetType();
                if (columnType != null && columnType != valueType)
                {
                    return typeof(object);
                }
                columnType = valueType;
            }
            return columnType ?? typeof(string);
        }

        public void Close()
        {
            if (reader != null)
            {
                reader.Close();
                reader = null;
            }
            if (stream != null)
            {
                stream.Close();
                stream = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
