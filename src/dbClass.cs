/*
 * Holds one MySQL connection built from the ControlDb connection string; callers open it before
 * each command and close it afterwards.
 */
using System.Configuration;
using MySql.Data.MySqlClient;

namespace DAT_Control_System
{
	public class dbClass
	{
		public static bool SetNeededDb;

		public MySqlConnection connectDb = new MySqlConnection(ConfigurationManager.ConnectionStrings["ControlDb"].ConnectionString);

		public void DbOpen()
		{
			connectDb.Open();
		}

		public void DbClose()
		{
			connectDb.Close();
		}
	}
}
