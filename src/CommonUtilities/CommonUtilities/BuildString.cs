/*
 * Turns DataTables into comma-separated report text. BuildStringFromDataSet hands each table to
 * BuildStringWithDataTable. That method writes a row-count line and a header of column titles
 * picked from a metadata row collection, then calls PopulateReportWithData to append one quoted
 * line per data row. The same title list drives both the header and the lookups into each row, so
 * every picked title must also be a column name of the table.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;

namespace CommonUtilities
{
    public class BuildString
    {
        public BuildString()
        {
        }

        //Report Building Data
        public static StringBuilder BuildStringWithDataTable(DataTable dataTable, DataRowCollection columns)
        {
            StringBuilder sb = new StringBuilder();

            if (dataTable == null)
                throw new Exception("Given DataTable is empty");                

            DataRowCollection drCollection = dataTable.Rows;
                      
            sb.Append("Total Number of Rows in this table are " + drCollection.Count.ToString() + "\n\n");
            
            ArrayList columnNames = new ArrayList();

            string title = string.Empty;
            string columnType = string.Empty;

            foreach (DataRow columnRow in columns)
            {
                title = columnRow["title"].ToString();
                columnType = columnRow["columnType"].ToString();

                //Only ReportColumns and BoundColumns are supposed to be included in the report
                if (columnType == "BoundColumn" || columnType == "ReportColumn")
                {
                    columnNames.Add(title);
                }
            }

            // Header titles are written without quotes and each is followed by a comma, so the
            // header, like every data line, ends with a trailing comma; for titles A and B the
            // header is "A,B,".
            for (int i = 0; i < columnNames.Count; i++)
            {
                sb.Append(columnNames[i].ToString() + ",");
            }

            sb.Append("\n");
            PopulateReportWithData(drCollection, columnNames, sb);
            // Five line breaks end each table's block, which keeps blocks apart when several
            // tables are appended one after another.
            sb.Append("\n\n\n\n\n");
            
            return sb;

        }//End of BuildString Method


        /// <summary>
        /// Each title is used as a column name in every row, so a title the table lacks makes the
        /// row indexer throw.
        /// </summary>
        public static void PopulateReportWithData(DataRowCollection dataRowCollection, 
            ArrayList columnNames, StringBuilder stringBuilder)
        {
            int i = 0;
            string columnName, columnContent;
            
            bool value;

            foreach (DataRow drRow in dataRowCollection)
            {
                for(i=0; i<columnNames.Count; i++)
                {
                    columnName = columnNames[i].ToString();
                    columnContent = string.Empty;
                    
                    // "Action Type" holds a boolean: false prints Preventive and true prints
                    // Corrective, while a DBNull there makes Convert.ToBoolean throw instead of
                    // printing an empty cell.
                    if (columnName == "Action Type")
                    {
                        value = Convert.ToBoolean(drRow[columnName]);

                        if (!value)
                            columnContent = "Preventive";
                        else
                            columnContent = "Corrective";
                    }
                    else
                        columnContent = drRow[columnName].ToString();

                    // Values are wrapped in quotes, and a quote inside a value is doubled.
                    stringBuilder.Append("\"" + columnContent.Replace("\"", "\"\"") + "\",");
                }
                
                stringBuilder.Append("\n");
            }
        }

        //Reportign Server Building Data
        //This method will pass the columns of interest to the fucntion which will build a string 
        //combining information in all the datatables
        public static StringBuilder BuildStringFromDataSet(DataSet dataSet, DataRowCollection columns)
        {
            // Every table in the set gets the same column list and its own block, appended in
            // Tables order; a set with no tables yields an empty builder.
            if (dataSet == null)
                throw new Exception("Given dataset is null");

            StringBuilder stringBuilder = new StringBuilder();

            DataTableCollection dataTableCollection = dataSet.Tables;

            foreach (DataTable dataTable in dataTableCollection)
            {
                stringBuilder.Append(BuildStringWithDataTable(dataTable, columns));
            }

            return stringBuilder;
        }
    }
}
