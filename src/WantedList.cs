/*
 * Shows a read-only window with two text boxes listing every vehicle and every person marked
 * wanted = 1 in the MySQL tables plateReg and personReg. Both lists are built when the form loads
 * and rebuilt when the refresh button is clicked. Each query uses the form's single dbClass
 * instance and opens and closes its connection around one read, so the queries run one after the
 * other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace DAT_Control_System
{
	public class WantedList : Form
	{
		private dbClass db = new dbClass();

		private IContainer components = null;

		private TextBox vehiclesTxt;

		private Label label1;

		private Label label2;

		private TextBox personsTxt;

		private Button button1;

		public WantedList()
		{
			InitializeComponent();
		}

		private void WantedList_Load(object sender, EventArgs e)
		{
			vehiclesTxt.Text = GetWantedCars();
			personsTxt.Text = GetWantedPersons();
		}

		private string GetWantedCars()
		{
			List<string> msg = new List<string>();
			msg.Add("EFTERLYSTE BILER");

			string qString = "SELECT * FROM plateReg WHERE wanted = 1";
			MySqlCommand cmd = new MySqlCommand(qString, db.connectDb);
			// The static flag is raised before the connection opens and lowered in finally, so it
			// is reset even when the query throws.
			dbClass.SetNeededDb = true;
			try
			{
				db.DbOpen();
				MySqlDataReader myReader = cmd.ExecuteReader();

				while (myReader.Read())
				{
					msg.Add("----------");
					msg.Add("Nummerplade: " + myReader["plate"]);
					msg.Add("Model: " + myReader["model"]);
					msg.Add("Farve: " + myReader["color"]);
					msg.Add("");
				}
			}
			finally
			{
				db.DbClose();
				dbClass.SetNeededDb = false;
			}

			// One matching car gives six lines: the header, dashes, plate, model, colour and a
			// blank line. With no rows, only the header is left.
			return String.Join(Environment.NewLine, msg);
		}

		private string GetWantedPersons()
		{
			List<string> msg = new List<string>();
			msg.Add("EFTERLYSTE PERSONER");

			string qString = "SELECT * FROM personReg WHERE wanted = 1";
			MySqlCommand cmd = new MySqlCommand(qString, db.connectDb);
			dbClass.SetNeededDb = true;
			try
			{
				db.DbOpen();
				MySqlDataReader myReader = cmd.ExecuteReader();

				while (myReader.Read())
				{
					msg.Add("----------");
					msg.Add("CPR: " + myReader["CPR"]);
					msg.Add("Navn: " + myReader["firstname"] + " " + myReader["lastname"]);
					msg.Add("");
				}
			}
			finally
			{
				db.DbClose();
				dbClass.SetNeededDb = false;
			}

			return String.Join(Environment.NewLine, msg);
		}

		private void button1_Click(object sender, EventArgs e)
		{
			vehiclesTxt.Text = GetWantedCars();
			personsTxt.Text = GetWantedPersons();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the button to button1_Click and Load to WantedList_Load, so both lists are filled
		/// at startup.
		/// </summary>
		private void InitializeComponent()
		{
			vehiclesTxt = new System.Windows.Forms.TextBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			personsTxt = new System.Windows.Forms.TextBox();
			button1 = new System.Windows.Forms.Button();
			SuspendLayout();
			vehiclesTxt.BackColor = System.Drawing.Color.White;
			vehiclesTxt.Location = new System.Drawing.Point(18, 44);
			vehiclesTxt.Multiline = true;
			vehiclesTxt.Name = "vehiclesTxt";
			vehiclesTxt.ReadOnly = true;
			vehiclesTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			vehiclesTxt.Size = new System.Drawing.Size(311, 281);
			vehiclesTxt.TabIndex = 0;
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label1.Location = new System.Drawing.Point(15, 23);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(69, 18);
			label1.TabIndex = 1;
			label1.Text = "Køretøjer";
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			label2.Location = new System.Drawing.Point(15, 345);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(69, 18);
			label2.TabIndex = 3;
			label2.Text = "Personer";
			personsTxt.BackColor = System.Drawing.Color.White;
			personsTxt.Location = new System.Drawing.Point(15, 366);
			personsTxt.Multiline = true;
			personsTxt.Name = "personsTxt";
			personsTxt.ReadOnly = true;
			personsTxt.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			personsTxt.Size = new System.Drawing.Size(314, 281);
			personsTxt.TabIndex = 2;
			button1.Location = new System.Drawing.Point(267, 11);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(75, 23);
			button1.TabIndex = 4;
			button1.Text = "Opdater";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(button1_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(352, 659);
			base.Controls.Add(button1);
			base.Controls.Add(label2);
			base.Controls.Add(personsTxt);
			base.Controls.Add(label1);
			base.Controls.Add(vehiclesTxt);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "WantedList";
			base.ShowIcon = false;
			Text = "Efterlysninger";
			base.Load += new System.EventHandler(WantedList_Load);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
