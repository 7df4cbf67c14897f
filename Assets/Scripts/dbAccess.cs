using System.Collections;
using Microsoft.Data.Sqlite;

/// <summary>
/// The quiz's access to its SQLite database: open a file, read the rows of a table as ArrayLists of
/// column values, close it.
/// </summary>
public class dbAccess
{
	private SqliteConnection dbcon;

	public void OpenDB(string path)
	{
		dbcon = new SqliteConnection("Data Source=" + path);
		dbcon.Open();
		// The quiz quotes its category in double quotes; SQLite reads those as a string where no
		// column has that name, once this setting (off in this build of SQLite) is on.
		int on;
		SQLitePCL.raw.sqlite3_db_config(dbcon.Handle, SQLITE_DBCONFIG_DQS_DML, 1, out on);
	}

	private const int SQLITE_DBCONFIG_DQS_DML = 1013;

	public void CloseDB()
	{
		if (dbcon != null) dbcon.Close();
		dbcon = null;
	}

	/// <summary>The caller's where clause is used as it stands.</summary>
	public ArrayList ReadFullTable(string tableName, string columns, string whereClause)
	{
		SqliteCommand cmd = dbcon.CreateCommand();
		cmd.CommandText = "SELECT " + columns + " FROM " + tableName + " WHERE " + whereClause;
		return Rows(cmd);
	}

	/// <summary>Rows whose column compares by op with value; the value goes in as a parameter.</summary>
	public ArrayList ReadFullTable(string tableName, string columns, string column, string op, string value)
	{
		SqliteCommand cmd = dbcon.CreateCommand();
		cmd.CommandText = "SELECT " + columns + " FROM " + tableName + " WHERE " + column + " " + op + " @value";
		cmd.Parameters.AddWithValue("@value", value);
		return Rows(cmd);
	}

	private ArrayList Rows(SqliteCommand cmd)
	{
		ArrayList rows = new ArrayList();
		using (SqliteDataReader reader = cmd.ExecuteReader())
		{
			while (reader.Read())
			{
				ArrayList row = new ArrayList();
				for (int i = 0; i < reader.FieldCount; i++) row.Add(reader.GetValue(i));
				rows.Add(row);
			}
		}
		return rows;
	}
}
