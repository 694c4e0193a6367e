/*
 * Copies the user tables of an Access .mdb file into a SQLite file that has the same base name.
 * Main lists the tables through the Jet OLE DB provider. For each table it loads all rows into a
 * DataSet, reads the primary key columns and builds a CREATE TABLE statement from the column
 * types. It then drops and recreates that table in SQLite and inserts the rows one at a time.
 * Numbers are written into the SQL as literals, and strings and other values are bound as
 * parameters. The exit code is 1 when the input file is missing and 0 otherwise.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Transactions;
using System.IO;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;

namespace MDBToSQlite
{
    class Program
    {
        static int Main(string[] args)
        {
            // Used when no argument is given; the existence check looks relative to the current
            // directory, though Path.Combine keeps an absolute argument as it is.
            string mdfFileName = "Sample.mdb";

            // is there any command line argument?
            if (args.Length > 0)
                mdfFileName = args[0];

            // check whether the file exists
            if (!File.Exists(Path.Combine(Directory.GetCurrentDirectory(), mdfFileName)))
            {
                // Exits without printing anything.
                return 1;
            }

            // The full name is kept for the Jet Data Source, and the base name is used for the
            // output, so "data/Shop.mdb" yields "Shop.sqlite".
            string mdbFileName = mdfFileName;
            mdfFileName = Path.GetFileNameWithoutExtension(mdfFileName);

            // create OLEDB factory
            var factory = DbProviderFactories.GetFactory("System.Data.OleDb");

            DataTable tables = null;

            // connect to the datasource
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", mdbFileName);

                // The OLE DB Tables schema takes four restrictions (catalog, schema, name, type);
                // only the fourth, the table type, is set, so the list is limited to rows of type
                // "Table".
                var restrictions = new string[4];
                restrictions[3] = "Table";

                // open connection to MDB database
                connection.Open();

                tables = connection.GetSchema("Tables", restrictions);

                for (int i = 0; i < tables.Rows.Count; i++)
                {
                    // find all primary keys
                    // http://stackoverflow.com/questions/13457549/get-primary-key-of-a-mdb-file
                    List<string> primary_keys = new List<string>();

                    // Column 2 of a Tables schema row is TABLE_NAME.
                    string tableName = tables.Rows[i][2].ToString();
                    string query = "SELECT * FROM [" + tableName + "]";
                    DataSet dataSet = new DataSet();

                    var dataAdapter = new OleDbDataAdapter(new OleDbCommand(query, connection as OleDbConnection));
                    // Loads the whole table into memory under its own name, so the later lookups
                    // by tableName find it.
                    dataAdapter.Fill(dataSet, tableName);

                    // The table name goes in the third restriction slot, and column 3 of each
                    // result row is the key's COLUMN_NAME.
                    foreach (DataRow row in (connection as OleDbConnection).GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys, new object[] { null, null, tableName }).Rows)
                    {
                        primary_keys.Add(row[3].ToString());
                    }

                    // these are the tables we are going to convert
                    var dataTableCollection = dataSet.Tables;

                    foreach (DataTable table in dataTableCollection)
                    {
                        Console.WriteLine("Found data table {0}", table.TableName);
                    }

                    Console.WriteLine("{0} tables in data set", dataSet.Tables.Count);
                    Console.WriteLine("{0} tables in data set", dataTableCollection.Count);

                    Console.WriteLine("{0} rows in table", dataSet.Tables[tableName].Rows.Count);
                    Console.WriteLine("{0} columns in table", dataSet.Tables[tableName].Columns.Count);

                    // convert
                    using (TransactionScope scope = new TransactionScope())
                    {
                        // open new sqlite connection
                        SQLiteConnection sqlite = new SQLiteConnection(String.Format("Data Source={0}.sqlite;Version=3;", mdfFileName));

                        sqlite.Open();

                        // get columns from the current table
                        DataColumnCollection columns = dataSet.Tables[tableName].Columns;

                        // Only drives the log numbering and decides when a comma separator is
                        // needed.
                        int colIdx = 0;
                        string sql = "CREATE TABLE [" + tableName + "](";
                        foreach (DataColumn col in columns)
                        {
                            if (colIdx > 0)
                                sql += ",";

                            Console.WriteLine("Column name[{0}] is {1}, of type {2}", colIdx++, col.ColumnName, col.DataType.ToString());

                            // write the columns with a specific datatype
                            sql += "[" + col.ColumnName + "]";
                            // Columns of any other type, such as dates or decimals, get no
                            // declared type, which SQLite accepts.
                            if (col.DataType == typeof(System.Int16) || col.DataType == typeof(System.Int32) || col.DataType == typeof(System.Int64))
                            {
                                sql += " INTEGER";
                            }
                            else if (col.DataType == typeof(double))
                            {
                                sql += " REAL";
                            }
                            else if (col.DataType == typeof(string))
                            {
                                sql += " TEXT";
                            }

                            foreach (var pk in primary_keys)
                            {
                                // The match is by exact, case-sensitive column name.
                                if (col.ColumnName == pk)
                                {
                                    sql += " PRIMARY KEY ";
                                    Console.WriteLine("primary key");
                                }
                            }
                        }
                        sql += ")";

                        // drop the table if one exists..
                        try
                        {
                            // Throws when the table does not exist yet; the empty catch lets the
                            // first run carry on to CREATE.
                            using (var cmd = new SQLiteCommand(String.Format("DROP TABLE [{0}]", tableName), sqlite))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // A failure here, for example in CREATE TABLE, skips every row of this
                        // table but still lets the next table run.
                        try
                        {
                            // create table
                            using (var cmd = new SQLiteCommand(sql, sqlite))
                            {
                                cmd.ExecuteNonQuery();
                            }

                            Console.WriteLine("Table created");

                            foreach (DataRow dataRow in dataSet.Tables[tableName].Rows)
                            {
                                colIdx = 0;
                                // Values are positional, so they must follow the same column order
                                // used in CREATE TABLE.
                                sql = "INSERT INTO [" + tableName + "] VALUES(";
                                var parameters = new List<SQLiteParameter>();

                                foreach (DataColumn col in columns)
                                {
                                    string val = "";

                                    // Null non-string values become the literal NULL; null strings
                                    // fall through to the string branch and are stored as "". For
                                    // example, Int32 5, Int32 null and string "x" give
                                    // "VALUES(5,NULL,@p2)".
                                    if (dataRow.IsNull(colIdx) && col.DataType != typeof(string))
                                    {
                                        val = "NULL";
                                    }
                                    else if (col.DataType == typeof(Int16))
                                    {
                                        val = String.Format("{0}", dataRow.Field<Int16>(colIdx));
                                    }
                                    else if (col.DataType == typeof(Int32))
                                    {
                                        val = String.Format("{0}", dataRow.Field<Int32>(colIdx));
                                    }
                                    else if (col.DataType == typeof(Int64))
                                    {
                                        val = String.Format("{0}", dataRow.Field<Int64>(colIdx));
                                    }
                                    else if (col.DataType == typeof(double))
                                    {
                                        // Invariant culture keeps the decimal point a dot, so 2.5
                                        // is written as 2.5 rather than "2,5".
                                        val = String.Format(CultureInfo.InvariantCulture, "{0}", dataRow.Field<Double>(colIdx));
                                    }
                                    else if (col.DataType == typeof(string))
                                    {
                                        // The parameter name carries the column index, which keeps
                                        // names unique within one INSERT.
                                        val = "@p" + colIdx;
                                        parameters.Add(new SQLiteParameter(val, dataRow.Field<string>(colIdx) ?? ""));
                                    }
                                    else
                                    {
                                        // Any other type is bound as the raw field object, so
                                        // DBNull values reach SQLite as it is.
                                        val = "@p" + colIdx;
                                        parameters.Add(new SQLiteParameter(val, dataRow[colIdx]));
                                    }

                                    // The post-increment puts a comma before every value except
                                    // the first.
                                    if (colIdx++ > 0)
                                        sql += ",";

                                    sql += val;
                                }
                                sql += ")";

                                try
                                {
                                    using (var cmd = new SQLiteCommand(sql, sqlite))
                                    {
                                        cmd.Parameters.AddRange(parameters.ToArray());
                                        cmd.ExecuteNonQuery();
                                    }
                                    // The logged text shows placeholder names such as @p2, not the
                                    // bound values.
                                    Console.WriteLine(sql);
                                }
                                catch (Exception e)
                                {
                                    // A failed row is reported and skipped, and the remaining rows
                                    // are still inserted.
                                    Console.WriteLine("error: {0}", e.Message);
                                }
                            }
                        }
                        catch (Exception exp)
                        {
                            Console.WriteLine("error: {0}", exp.Message);
                        }

                        // The connection is closed before the scope is marked complete and
                        // disposed.
                        sqlite.Close();
                        scope.Complete();
                    }
                }

                // Runs only after every listed table has been processed.
                connection.Close();
            }

            // Also returned when some tables or rows failed, because those errors are only
            // printed.
            return 0;
        }
    }
}
