using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;

namespace CommonUtilities
{
	public class DBUtilities
	{
		private DBUtilities()
		{
        }

		//Description: Creates a SQLConnection
		//Returns: SQLConnection
        public static SqlConnection CreateConnection()
        {
            SqlConnection sqlConnection = new SqlConnection(Config.ConnectionString);
            // The connection is returned open; the caller owns it and must close it.
            sqlConnection.Open();

            return sqlConnection;
        }

		//Description: Closes the DB Connection
		//Returns: None
        public static void CloseDBConnection(SqlConnection sqlConnection)
        {
			if(sqlConnection != null && sqlConnection.State == ConnectionState.Open)
			{
                sqlConnection.Close();
			}
		}

		//Description: Closes the DB Connection from sqlcommand object passed
		//Returns: None
        public static void CloseDBConnection(SqlCommand sqlCommand)
        {
			if(sqlCommand != null) 
			{
                CloseDBConnection(sqlCommand.Connection);
			}
        }

		//Description: Creates a SQLCommand given the Command and the Database Connection
		//Returns: SQLCommand
        public static SqlCommand CreateSQLCommand(String command, SqlConnection sqlConnection)
        {
            SqlConnection connection = null;

			if (sqlConnection == null)
			{
				// With no connection given, a new open one is made that the caller must close
				// through the command.
				connection = CreateConnection();
			}
			else
			{
				connection = sqlConnection;
			}

            SqlCommand sqlCommand = new SqlCommand(command, connection);
            // This overload always treats the text as a stored procedure name, unlike the
            // single-argument overload which keeps text.
            sqlCommand.CommandType = CommandType.StoredProcedure;

            return sqlCommand;
        }

		//Description: Creates a SQLCommand given the Command ane overloads database Connection
		//             creation
		//             
		//Returns: SQLCommand
		public static SqlCommand CreateSQLCommand(String command)
		{
            SqlConnection connection = CreateConnection();

            SqlCommand sqlCommand = new SqlCommand(command, connection);
            return sqlCommand;
		}

		//Description: Creates a SQLCommand given the Command and the Database Connection
		//             Also specifies Command Type over loads
		//Returns: SQLCommand
        public static SqlCommand CreateSQLCommand(String command, CommandType type)
        {
            SqlConnection connection = CreateConnection();

            SqlCommand sqlCommand = new SqlCommand(command, connection);
            sqlCommand.CommandType = type;

            return sqlCommand;
        }

		//Description: Clears the SqlCommand object
		//Returns: None
		public static void ClearSQLCommand (SqlCommand sqlCommand)
		{
			sqlCommand.CommandText = null;
			sqlCommand.Parameters.Clear();
		}

		//Description: Add parameter to sql command object with all relevant parameters
		//if size is -1, then size parameter will be not given
		//if value is null, value parameter will be given as DBNull
		//Returns a sqlparamter object
		public static SqlParameter AddParam(SqlCommand sqlCommand, string parameterName, 
			SqlDbType dbType, int size, ParameterDirection direction, Object value)
		{
			SqlParameter param = sqlCommand.CreateParameter();
			param.ParameterName = parameterName;
			param.SqlDbType = dbType;
			
			// -1 leaves the size to the provider's default for the type.
			if(size != -1)
				param.Size = size;

			param.Direction = direction;

			if(value == null)
				param.Value = DBNull.Value;
			else
				param.Value = value;

            sqlCommand.Parameters.Add(param);

			return param;
		}

		//Description: Returns a Dataset from the sqlCommand object 
		//             given
		public static DataSet GetDataSet(SqlCommand sqlCommand, string datasetName)
		{
			DataSet ds = null;
			if(sqlCommand != null) {
				SqlDataAdapter da = new SqlDataAdapter();
				da.SelectCommand = sqlCommand;
				ds = new DataSet(datasetName);
				// Fill opens and closes the connection itself only if it was closed; an open one
				// stays open.
				da.Fill(ds);
			}
			else 
				throw new Exception("Invalid SqlCommand Object");

            return ds;
		}

        //Description: Get the text neatly, for db insertion
        public static Object GetValue(string columnName, object defaultValue, DataRow dataRow)
        {
            // Throws if the column is not in the row.
            if (!dataRow.IsNull(columnName))
                return dataRow[columnName];

            return defaultValue;
        }

        //Descprition: Get the int value for database insertion
        public static Object GetIntValueForDB(string input)
        {
            object value = DBNull.Value;

            try
            {
                // Null converts to 0, not DBNull; only unparsable text gives DBNull.
                value = Convert.ToInt32(input);
            }
            catch { }

            return value;                        
        }

        //Descprition: Get the Guid value for database insertion
        public static Object GetGuidForDB(string input)
        {
            object value = DBNull.Value;

            try
            {
                value = new Guid(input);
            }
            catch { }

            return value;
        }

        //Description: Get the datetime value for db insertion
        public static Object GetDateTimeForDB(DateTime input)
        {
            object value = DBNull.Value;

            try
            {
                // MinValue and MaxValue are used as "no date" markers and become DBNull.
                if (input != DateTime.MinValue && input != DateTime.MaxValue)
                    value = Convert.ToDateTime(input);
            }
            catch { }

            return value;           
        }

        public static Object GetDateTimeForDB(string input)
        {
            object value = DBNull.Value;

            try
            {
                // Null converts to DateTime.MinValue instead of DBNull.
                value = Convert.ToDateTime(input);
            }
            catch { }

            return value;
        }

	}//End of class DBUtilities
}
