/*
 * Integration tests that empty the plateReg and personReg tables, seed rows with parameterized
 * SQL, then show a WantedList form and compare its vehicle and person text boxes with the expected
 * listings. The tests use the database named by ControlDb, so rows persist between tests and the
 * constructor's cleanup is what isolates them.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace DAT_Control_System.Tests
{
	public class WantedListTests
	{
		private static void Run(string qString, params object[] values)
		{
			dbClass db = new dbClass();
			MySqlCommand cmd = new MySqlCommand(qString, db.connectDb);
			for (int i = 0; i < values.Length; i++)
			{
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			}
			db.DbOpen();
			cmd.ExecuteNonQuery();
			db.DbClose();
		}

		private static string Lines(params string[] lines)
		{
			return String.Join(Environment.NewLine, lines);
		}

		/// <summary>
		/// xUnit builds a new instance for each Fact, so every test starts with both tables empty.
		/// </summary>
		public WantedListTests()
		{
			Run("DELETE FROM plateReg");
			Run("DELETE FROM personReg");
		}

		[Fact]
		public void Load_ShowsOnlyWantedRows()
		{
			Run("INSERT INTO plateReg (plate, model, color, wanted) VALUES (@p0, @p1, @p2, 1), (@p3, @p4, @p5, 0), (@p6, @p7, @p8, 1)",
				"AB12345", "Volvo V70", "Sort", "CD23456", "Ford Ka", "Rød", "EF34567", "Audi A4", "Hvid");
			Run("INSERT INTO personReg (CPR, firstname, lastname, wanted) VALUES (@p0, NULL, @p1, 1), (@p2, @p3, @p4, 0)",
				"010180-1234", "Jensen", "020290-5678", "Ole", "Hansen");
			using (WantedList form = new WantedList())
			{
				form.Show();
				Assert.Equal(Lines("EFTERLYSTE BILER",
					"----------", "Nummerplade: AB12345", "Model: Volvo V70", "Farve: Sort", "",
					"----------", "Nummerplade: EF34567", "Model: Audi A4", "Farve: Hvid", ""), form.Controls["vehiclesTxt"].Text);
				// The NULL first name leaves an empty slot, hence the two spaces in "Navn:
				// Jensen".
				Assert.Equal(Lines("EFTERLYSTE PERSONER", "----------", "CPR: 010180-1234", "Navn:  Jensen", ""), form.Controls["personsTxt"].Text);
			}
		}

		[Fact]
		public void Opdater_ShowsNewState()
		{
			Run("INSERT INTO plateReg (plate, model, color, wanted) VALUES (@p0, @p1, @p2, 1)", "AB12345", "Volvo V70", "Sort");
			using (WantedList form = new WantedList())
			{
				form.Show();
				// These changes come after Show, so the click must reread the database to pass.
				Run("UPDATE plateReg SET wanted = 0");
				Run("INSERT INTO personReg (CPR, firstname, lastname, wanted) VALUES (@p0, @p1, @p2, 1)", "030385-9012", "Anne", "Berg");
				((Button)form.Controls["button1"]).PerformClick();
				// With no wanted cars the listing is just the heading, with no trailing newline.
				Assert.Equal("EFTERLYSTE BILER", form.Controls["vehiclesTxt"].Text);
				Assert.Equal(Lines("EFTERLYSTE PERSONER", "----------", "CPR: 030385-9012", "Navn: Anne Berg", ""), form.Controls["personsTxt"].Text);
			}
		}
	}
}
