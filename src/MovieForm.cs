/*
 * Shows a main window whose button opens the Import dialog modally, in German when the UI language
 * is German and in English otherwise, and then writes into the label the public fields that Import
 * set. The label is filled only after ShowDialog returns, so a cancelled import shows whatever the
 * fields held before, at first nulls and zeros.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace DataViewer
{
	/// <summary>
	/// Main window: opens the Import dialog and shows the column mapping that it hands on.
	/// </summary>
	public class MovieForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button ImportButton;
		private System.Windows.Forms.Label ImportLabel;
		// Set by Import when the import is confirmed
		public String str_import_name;
		public String str_import_genre;
		public String str_import_format;
		public String import_filename;
		public String import_stname;
		public int import_name_code;
		public int import_genre_code;
		public int import_format_code;
		public int import_table;
		public int import_extension;

		public MovieForm()
		{
			InitializeComponent();
		}

		private void ImportButton_Click(object sender, System.EventArgs e)
		{
			String lang = "English";
			// Any other language falls back to English; for fr-FR the dialog's browse button reads
			// "Browse ...".
			if(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de")
			{
				lang = "German";
			}
			new Import(this, lang).ShowDialog(this);
			// The codes are shown next to their names, for example "Movietitle: Title (65)" after
			// column 0 was chosen as title.
			ImportLabel.Text = string.Format("Movietitle: {0} ({1})\nGenre: {2} ({3})\nFormat: {4} ({5})\nExtension: {6}\nFile: {7}\nSheet/Table: {8} ({9})",
				str_import_name, import_name_code, str_import_genre, import_genre_code, str_import_format, import_format_code,
				import_extension, import_filename, import_stname, import_table);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ImportButton = new System.Windows.Forms.Button();
			this.ImportLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ImportButton
			// 
			this.ImportButton.Location = new System.Drawing.Point(12, 12);
			this.ImportButton.Name = "ImportButton";
			this.ImportButton.Size = new System.Drawing.Size(100, 23);
			this.ImportButton.TabIndex = 0;
			this.ImportButton.Text = "Import ...";
			this.ImportButton.UseVisualStyleBackColor = true;
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// ImportLabel
			// 
			this.ImportLabel.AutoSize = true;
			this.ImportLabel.Location = new System.Drawing.Point(12, 48);
			this.ImportLabel.Name = "ImportLabel";
			this.ImportLabel.TabIndex = 1;
			// 
			// MovieForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(534, 200);
			this.Controls.Add(this.ImportLabel);
			this.Controls.Add(this.ImportButton);
			this.Name = "MovieForm";
			this.Text = "DataViewer";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
