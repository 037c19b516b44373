/*
 * Lets the user pick an Excel workbook or Access database, preview one sheet or table in a grid,
 * and map three of its columns (name, genre, format) to movie data, then hands that mapping to the
 * owning MovieForm. Choosing a file in the dialog fills the sheet combo box, through the Excel
 * reader or the Jet schema, and loads the selected sheet into the grid; the Reload button repeats
 * that load. Right-clicking a cell and picking a context menu entry records that column's header
 * text and a numeric code in fields read by the Import button. Import requires a name column and
 * asks about equal codes before copying everything into MovieForm members and closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;

namespace DataViewer
{
	/// <summary>
	/// Dialog form whose fields carry state between its event handlers: the chosen file, the
	/// dialog's filter index and the column assignments made through the context menu.
	/// </summary>
	public class Import : System.Windows.Forms.Form
	{
		private System.Windows.Forms.OpenFileDialog OpenFileDialog;
		private System.Windows.Forms.Label FileNameLabel;
		private System.Windows.Forms.TextBox FileNameTextBox;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.DataGridView DataViewer;
		private System.Windows.Forms.Label AnmerkungLabel;
		private System.Windows.Forms.Label HintLabel;
		private System.Windows.Forms.Label GenreLabel;
		private System.Windows.Forms.Label FormatLabel;
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Label ZuordnungLabel;
		private System.Windows.Forms.TextBox FormatTextBox;
		private System.Windows.Forms.TextBox GenreTextBox;
		private System.Windows.Forms.TextBox NameTextBox;
		private System.Windows.Forms.ContextMenuStrip ContextMenu;
		private System.Windows.Forms.ToolStripMenuItem NameMenuItem;
		private System.Windows.Forms.ToolStripMenuItem GenreMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FormatMenuItem;
		private System.Windows.Forms.Button ImportButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.ComboBox SheetsComboBox;
		private System.Windows.Forms.Label SheetsLabel;
		private System.Windows.Forms.Button ReloadButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.Button ClearSelectionButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		// Declaring variables and Objects
		String file_path="";
		/// <summary>
		/// Names of Access tables found by GetTableNames; reset on every file choice.
		/// </summary>
		String[] table_names;
		/// <summary>
		/// Column codes for the three assignments: the zero-based grid column index, raised by 64
		/// for the Excel filter; ImportButton_Click adds 1 before handing them on.
		/// </summary>
		int name_code;
		int genre_code;
		int format_code;
		int table_sheet_index;
		String sheet_table_name;
		String lang="English";
		String str_name;
		String str_genre;
		String str_format;
		/// <summary>
		/// Excel reader shared by RetrieveSheetnames, InitExcel and GetData; GetData closes it and
		/// sets it to null after reading.
		/// </summary>
		utilities.ExcelReader _exr;
		DataTable _dt;
		/// <summary>
		/// Access connection, replaced each time GetTableNames or GetAccessData runs.
		/// </summary>
		OleDbConnection dbconn;
		MovieForm m_form;
		/// <summary>
		/// Step reached in GetData, shown in the error caption.
		/// </summary>
		int error;
		/// <summary>
		/// Filter index of the file dialog: 1 for the .xls entry, otherwise Access; it also decides
		/// the +64 code offset and is passed on as import_extension.
		/// </summary>
		int index;
		/// <summary>
		/// Chooses which loader the Reload button calls.
		/// </summary>
		bool is_xls;

		public Import(MovieForm f, String language)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lang = language;

			m_form = f;

			// Must follow InitializeComponent, since it writes to controls created there and
			// replaces the designer's German default texts.
			this.language_selection(lang);
		}

		private void language_selection(String language)
		{
			// Only the exact string "German" selects German texts; any other value, null included,
			// gives English.
			if(language == "German")
			{
				FileNameLabel.Text = "Dateiname";
				BrowseButton.Text = "Durchsuchen";
				HintLabel.Text = "Es werden hier die Daten aus der Exceltabelle bzw. der Datenbank angezeigt.\nSie können mit einem Linksklick und anschließendem Rechtsklick die zuzuordnente\nDatenbank-/ Excelspalte wählen.";
				AnmerkungLabel.Text = "Anmerkung:\nUm das Programm kompatibel zu halten, können\nnicht alle Spalten importiert werden.";
				SheetsLabel.Text = "Datenblatt";
				ZuordnungLabel.Text = "Spaltenzuordnung";
				NameLabel.Text = "Filmname";
				GenreLabel.Text = "Genre";
				FormatLabel.Text = "Format";
				ClearSelectionButton.Text = "Alle\nZuordnungen\nlöschen";
				ImportButton.Text = "Importieren";
				CancelButton.Text = "Abbrechen";
				OpenFileDialog.Title = "Wählen Sie eine Datei aus...";
			}
			else
			{
				FileNameLabel.Text = "Filename";
				BrowseButton.Text = "Browse ...";
				HintLabel.Text = "Here you will see the dates of the excelsheet or the database.\nJust click right to select a column which should be refered to the\ndatebase column.";
				AnmerkungLabel.Text = "Hint:\nFor being as compatible as possible, you can't\nimport all columns.";
				SheetsLabel.Text = "Datasheet";
				ZuordnungLabel.Text = "Refered Columns";
				NameLabel.Text = "Movietitle";
				GenreLabel.Text = "Genre";
				FormatLabel.Text = "Format";
				ClearSelectionButton.Text = "Delete\nall\nreferences";
				ImportButton.Text = "Import it";
				CancelButton.Text = "Cancel";
				OpenFileDialog.Title = "Choose any file ...";
			}
		}

		private void OpenFileDialog_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Checking if the choosen file is an excelfile,
			//an accessfile or whatever
			file_path = "";
			table_names = null;
			// FilterIndex is 1-based and follows the order of the Filter string, where 1 is the
			// .xls entry.
			index = this.OpenFileDialog.FilterIndex;

			//filter 1 for excelfiles
			if(index == 1)
			{
				is_xls = true;
				if((OpenFileDialog.FileName != null) && (OpenFileDialog.CheckFileExists))
				{
					file_path = OpenFileDialog.FileName;
					FileNameTextBox.Text = this.OpenFileDialog.FileName;
					this.RetrieveSheetnames();
					if(SheetsComboBox.Items.Count > 0)
					{
						SheetsComboBox.SelectedIndex = 0;
					}
				}
				// Runs even when no file was taken; if no sheet is selected, InitExcel throws and
				// GetData reports it.
				this.GetData();
			}
			//filter 2 for accessfiles
			else
			{
				is_xls = false;
				if((OpenFileDialog.FileName != null) && (OpenFileDialog.CheckFileExists))
				{
					SheetsComboBox.Items.Clear();
					file_path = OpenFileDialog.FileName;
					FileNameTextBox.Text = this.OpenFileDialog.FileName;
					// GetTableNames returns an empty array on failure, so AddRange then adds
					// nothing and no table gets selected.
					table_names = GetTableNames(file_path);
					SheetsComboBox.Items.AddRange(table_names);
					if(SheetsComboBox.Items.Count > 0)
					{
						SheetsComboBox.SelectedIndex = 0;
					}
				}
				this.GetAccessData();
			}
		}

		//Using a specific table out of a database
		private void GetAccessData()
		{
			// Opens a fresh Jet connection to file_path and fills a DataSet with every row of the
			// table named in the combo box; a failure before binding leaves the grid as it was and
			// is shown in a message box.
			try
			{
				if(dbconn != null)
				{
					dbconn.Dispose();
					dbconn.Close();
					dbconn = null;
				}
				dbconn = new OleDbConnection();

				// Jet Driver (.mdb)
				dbconn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0" + ";Data Source=" + file_path + ";User ID=;Password=;" + "Mode=ReadWrite;";

				dbconn.Open();

				DataSet myDataSet = new DataSet();
				// Doubling closing brackets keeps the name inside the brackets: a table named a]b
				// gives Select * from [a]]b].
				string cmd = string.Format("Select * from [{0}]", this.SheetsComboBox.Text.Replace("]", "]]"));
				OleDbDataAdapter dbadapter = new OleDbDataAdapter(cmd, dbconn);
				dbadapter.Fill(myDataSet);
				DataTable datatable = myDataSet.Tables[0];
				// Fill puts its result at Tables[0], so after a successful fill this index is 0.
				table_sheet_index = myDataSet.Tables.IndexOf(datatable);
				this.DataViewer.DataSource = myDataSet.Tables[0].DefaultView;

				if(lang == "German")
				{
					this.SheetsLabel.Text = "Tabelle...";
				}
				else
				{
					this.SheetsLabel.Text = "Table ...";
				}
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		//Retrieving data from an excel file
		public void GetData()
		{
			try
			{
				// The caption shows the last step reached: with no sheet selected InitExcel throws
				// while error is 0, giving "Error 0"; a failure inside GetTable gives "Error 1".
				error = 0;
				// Passed by ref so a newly created reader is stored in _exr. A reader left by
				// RetrieveSheetnames is reused and, like a fresh one, gets Headers true.
				InitExcel(ref this._exr);
				error = 1;

				//getting the data into a table ...
				this._dt = _exr.GetTable();
				error = 2;

				//display it
				this.DataViewer.DataSource = _dt;

				if(lang == "German")
				{
					this.SheetsLabel.Text = "Tabelle...";
				}
				else
				{
					this.SheetsLabel.Text = "Table ...";
				}
				error = 4;

				//closes the excel file
				_exr.Close();
				_exr.Dispose();
				_exr = null;
			}
			catch(Exception Ex)
			{
				string cap = string.Format("Error {0}", error);
				MessageBox.Show(Ex.Message, cap, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void RetrieveSheetnames()
		{
			// Replaces any earlier reader with one for file_path, so the combo box lists only the
			// sheets of the newly chosen file; the following GetData reuses this reader.
			try
			{
				//clearing the table drop down list
				this.SheetsComboBox.Items.Clear();
				//init the excel file
				if(_exr != null)
				{
					_exr.Dispose();
					_exr = null;
				}
				this._exr = new utilities.ExcelReader();
				this._exr.ExcelFilename = file_path;
				// Only sheet names are needed here; InitExcel sets Headers before a table is read.
				this._exr.Headers = false;
				this._exr.MixedData = true;

				//picks up all sheet/table names in the specified file and adds them to the combobox
				string[] sheet_names = this._exr.GetExcelSheetNames();
				this.SheetsComboBox.Items.AddRange(sheet_names);
			}
			catch (Exception Ex)
			{
				MessageBox.Show(Ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public bool IsInt(string strNr)   // true falls Zahl sonst false
		{
			// int.Parse throws on null, non-numeric text and overflow, so "12" gives true while
			// "1.5", "" and "99999999999" give false.
			try
			{
				int.Parse(strNr);				// int - Wert aus strNr extrahieren
				return true;					// falls Extraktion gelingt, war es ein int - Wert
			}
			catch 								// falls ein Fehler beim Extrahieren aufritt
			{
				return false;					// ist es keinen int - Wert gewesen
			}
		}

		public void InitExcel(ref utilities.ExcelReader exr)
		{
			// A reader is created only when none is passed in; an existing one keeps its file name
			// and MixedData setting.
			if(exr == null)
			{
				exr = new utilities.ExcelReader();
				exr.ExcelFilename = file_path;
				exr.MixedData = true;
			}

			// Ensures _dt is not null; GetData then replaces it with the table the reader returns.
			if(_dt == null)
			{
				_dt = new DataTable("par");
			}

			//the first row gives the column names, also for a reader left by RetrieveSheetnames
			exr.Headers = true;
			//setting the connection open
			exr.KeepConnectionOpen = true;

			// The sheet comes from the combo box text, so one must be selected; otherwise the
			// exception stops GetData before anything is read.
			if(SheetsComboBox.SelectedIndex > -1)
			{
				exr.SheetName = SheetsComboBox.Text;
			}
			else
			{
				throw new Exception("Select a sheet first!");
			}
		}


		//after connecting to a database without any knowing of a table name, we've got to know them:
		//This is the key function for determing the name of the tables or Accessfiles respectively
		public String[] GetTableNames(String FileName)
		{
			DataTable dbTables = null;
			int rowIndex = 0;
			string[] tablen;
			string caption;
			string message;

			try
			{
				if(dbconn != null)
				{
					dbconn.Dispose();
					dbconn.Close();
					dbconn = null;
				}

				dbconn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FileName + ";User Id=;Password=;");
				dbconn.Open();

				// The fourth restriction is the table type, so only rows of type "TABLE" are
				// listed, not views or system tables.
				dbTables = dbconn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

				tablen = new string[dbTables.Rows.Count];

				foreach (DataRow drwDBTable in dbTables.Rows)
				{
					tablen[rowIndex] = drwDBTable["TABLE_NAME"].ToString();
					rowIndex++;
				}

				return tablen;
			}
			catch (Exception Ex)
			{
				caption = "Error in Import.cs (method GetTableNames)";
				message = string.Format("An error occured: {0}", Ex.Message);
				MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

				// On any failure the message is shown and no names are returned.
				return new string[0];
			}
			finally
			{
				if(dbTables != null)
				{
					dbTables.Dispose();
					dbTables = null;
				}
				// Runs on success and failure alike, leaving dbconn null so GetAccessData later
				// opens its own connection.
				if(dbconn != null)
				{
					dbconn.Dispose();
					dbconn = null;
				}
			}
		}


		//if something went wrong while trying to get a table out of excel/accessfile, reload all things
		private void ReloadButton_Click(object sender, System.EventArgs e)
		{
			// Uses the current combo box selection, so choosing another sheet or table and
			// pressing Reload switches the grid to it.
			if(is_xls)
			{
				this.GetData();
			}
			else
			{
				this.GetAccessData();
			}
		}

		//open filedialog to browse for a file
		private void BrowseButton_Click(object sender, System.EventArgs e)
		{
			this.OpenFileDialog.ShowDialog();
		}

		//assign a column to the database
		private void NameMenuItem_Click(object sender, System.EventArgs e)
		{
			// without data there is no cell to assign
			if(this.DataViewer.CurrentCell == null)
			{
				return;
			}
			//nickname of the movie
			str_name = this.DataViewer.CurrentCell.OwningColumn.HeaderText;
			// Example: a click in the third column stores code 2 for Access, or 66 for Excel, and
			// shows "Spalte 3".
			name_code = this.DataViewer.CurrentCell.ColumnIndex;
			//hello microsoft! why the hell starts the index with zero? why does ascii start at 0?
			if(index == 1)
			{
				name_code = this.DataViewer.CurrentCell.ColumnIndex + 64;
			}
			this.NameTextBox.Text = string.Format("Spalte {0}", this.DataViewer.CurrentCell.ColumnIndex + 1);
			// Records the sheet at assignment time; whichever of the three assignments ran last
			// decides the sheet passed on.
			sheet_table_name = this.SheetsComboBox.Text;
		}

		//assign a column to the database
		private void GenreMenuItem_Click(object sender, System.EventArgs e)
		{
			// without data there is no cell to assign
			if(this.DataViewer.CurrentCell == null)
			{
				return;
			}
			//category of the movie
			str_genre = this.DataViewer.CurrentCell.OwningColumn.HeaderText;
			// Same scheme as the name assignment, stored in the genre fields.
			genre_code = this.DataViewer.CurrentCell.ColumnIndex;
			//hello microsoft! why the hell starts the index with zero? why does ascii start at 0?
			if(index == 1)
			{
				genre_code = this.DataViewer.CurrentCell.ColumnIndex + 64;
			}
			this.GenreTextBox.Text = string.Format("Spalte {0}", this.DataViewer.CurrentCell.ColumnIndex + 1);
			sheet_table_name = this.SheetsComboBox.Text;
		}

		//assign a column to the database
		private void FormatMenuItem_Click(object sender, System.EventArgs e)
		{
			// without data there is no cell to assign
			if(this.DataViewer.CurrentCell == null)
			{
				return;
			}
			//media type of the movie
			str_format = this.DataViewer.CurrentCell.OwningColumn.HeaderText;
			// Same scheme as the name assignment, stored in the format fields.
			format_code = this.DataViewer.CurrentCell.ColumnIndex;
			//hello microsoft! why the hell starts the index with zero? why does ascii start at 0?
			if(index == 1)
			{
				format_code = this.DataViewer.CurrentCell.ColumnIndex + 64;
			}
			this.FormatTextBox.Text = string.Format("Spalte {0}", this.DataViewer.CurrentCell.ColumnIndex + 1);
			sheet_table_name = this.SheetsComboBox.Text;	
		}

		//cancel importing and close window
		private void CancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//probing plausibility of the column assigment
		private void ImportButton_Click(object sender, System.EventArgs e)
		{
			DialogResult dlgresult;
			// Codes start at 0 and stay 0 after clearing, so only pairs whose text boxes are both
			// filled are compared.
			string message = "Es ist nicht sinnvoll, zwei Spalten die gleichen Daten zuzuweisen!\n Wollen Sie trotzdem fortfahren?";
			String caption = "Plausibilität fraglich!";
			// Only two assigned columns with equal codes raise the question; as below, a non-empty
			// text box marks an assigned column, since a database's first column has the code 0.
			if((name_code == genre_code && NameTextBox.Text != "" && GenreTextBox.Text != "")
				|| (name_code == format_code && NameTextBox.Text != "" && FormatTextBox.Text != "")
				|| (genre_code == format_code && GenreTextBox.Text != "" && FormatTextBox.Text != ""))
			{
				dlgresult = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				// A Yes hands over the mapping only if a name column is assigned; a No, or a
				// missing name, leaves the form open with nothing copied.
				if((dlgresult == DialogResult.Yes) && (this.NameTextBox.Text != ""))
				{
					m_form.str_import_name = str_name;
					m_form.str_import_genre = str_genre;
					m_form.str_import_format = str_format;
					if(NameTextBox.Text != "")
					{
						// Adding 1 makes the codes one-based: the first Access column 0 becomes 1,
						// and the first Excel column 64 becomes 65.
						m_form.import_name_code = name_code + 1;
					}
					if(GenreTextBox.Text != "")
					{
						m_form.import_genre_code = genre_code + 1;
					}
					if(FormatTextBox.Text != "")
					{
						m_form.import_format_code = format_code + 1;
					}
					// import_table is set only on this path, not in the branch without equal
					// codes.
					m_form.import_table = table_sheet_index;
					m_form.import_extension = index;
					m_form.import_filename = file_path;
					m_form.import_stname = sheet_table_name;
					this.Close();
					Application.DoEvents();
				}
			}
			else
			{
				// Without equal codes the mapping is handed over only when a name column is
				// assigned; otherwise a warning is shown.
				if(NameTextBox.Text != "")
				{
					m_form.str_import_name = str_name;
					m_form.str_import_genre = str_genre;
					m_form.str_import_format = str_format;
					if(NameTextBox.Text != "")
					{
						m_form.import_name_code = name_code+1;
					}
					if(GenreTextBox.Text != "")
					{
						m_form.import_genre_code = genre_code + 1;
					}
					if(FormatTextBox.Text != "")
					{
						m_form.import_format_code = format_code + 1;
					}
					m_form.import_extension = index;
					m_form.import_filename = file_path;
					m_form.import_stname = sheet_table_name;
					this.Close();
					Application.DoEvents();
				}
				else
				{
					MessageBox.Show("Sie müssen eine Spalte für den Namen wählen (nur Genre oder Format macht keinen Sinn!)",
						"Filmname wählen!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		//cleaning all user assignments
		private void ClearSelectionButton_Click(object sender, System.EventArgs e)
		{
			// Empty text boxes mark all three columns as unassigned for ImportButton_Click; the
			// stored header texts are left unchanged.
			this.NameTextBox.Text = "";
			this.GenreTextBox.Text = "";
			this.FormatTextBox.Text = "";
			// Resets all codes to 0.
			this.name_code = this.genre_code = this.format_code = 0;
		}

		private void DataViewer_CellMouseDown(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
		{
			// A right-click otherwise leaves the current cell where it was, and the context menu
			// handlers read the column from CurrentCell; header cells have index -1 and are
			// skipped.
			if(e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
				DataViewer.CurrentCell = DataViewer.Rows[e.RowIndex].Cells[e.ColumnIndex];
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The component container owns the context menu, so it is disposed together with the
			// form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ToolStripTextBox zuordnenZuToolStripMenuItem;
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Import));
			this.OpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.FileNameLabel = new System.Windows.Forms.Label();
			this.FileNameTextBox = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.DataViewer = new System.Windows.Forms.DataGridView();
			this.ContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.NameMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.GenreMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FormatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AnmerkungLabel = new System.Windows.Forms.Label();
			this.HintLabel = new System.Windows.Forms.Label();
			this.GenreLabel = new System.Windows.Forms.Label();
			this.FormatLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.ZuordnungLabel = new System.Windows.Forms.Label();
			this.FormatTextBox = new System.Windows.Forms.TextBox();
			this.GenreTextBox = new System.Windows.Forms.TextBox();
			this.NameTextBox = new System.Windows.Forms.TextBox();
			this.ImportButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.SheetsComboBox = new System.Windows.Forms.ComboBox();
			this.SheetsLabel = new System.Windows.Forms.Label();
			this.ReloadButton = new System.Windows.Forms.Button();
			this.ClearSelectionButton = new System.Windows.Forms.Button();
			zuordnenZuToolStripMenuItem = new System.Windows.Forms.ToolStripTextBox();
			((System.ComponentModel.ISupportInitialize)(this.DataViewer)).BeginInit();
			this.ContextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// zuordnenZuToolStripMenuItem
			// 
			zuordnenZuToolStripMenuItem.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
			zuordnenZuToolStripMenuItem.BackColor = System.Drawing.SystemColors.ActiveBorder;
			zuordnenZuToolStripMenuItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
			zuordnenZuToolStripMenuItem.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			zuordnenZuToolStripMenuItem.Name = "zuordnenZuToolStripMenuItem";
			zuordnenZuToolStripMenuItem.ReadOnly = true;
			zuordnenZuToolStripMenuItem.ShortcutsEnabled = false;
			zuordnenZuToolStripMenuItem.Size = new System.Drawing.Size(127, 13);
			zuordnenZuToolStripMenuItem.Text = "Zuordnen zu ...";
			// 
			// OpenFileDialog
			// 
			this.OpenFileDialog.DefaultExt = "xls";
			this.OpenFileDialog.Filter = "Microsoft Excel Workbook *.xls|*.xls|Microsoft Access Database *.mdb|*.mdb";
			this.OpenFileDialog.Title = "Choose any file...";
			this.OpenFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.OpenFileDialog_FileOk);
			// 
			// FileNameLabel
			// 
			this.FileNameLabel.AutoSize = true;
			this.FileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FileNameLabel.Location = new System.Drawing.Point(12, 14);
			this.FileNameLabel.Name = "FileNameLabel";
			this.FileNameLabel.Size = new System.Drawing.Size(67, 13);
			this.FileNameLabel.TabIndex = 0;
			this.FileNameLabel.Text = "Dateiname";
			// 
			// FileNameTextBox
			// 
			this.FileNameTextBox.Location = new System.Drawing.Point(84, 11);
			this.FileNameTextBox.Name = "FileNameTextBox";
			this.FileNameTextBox.Size = new System.Drawing.Size(352, 20);
			this.FileNameTextBox.TabIndex = 1;
			// 
			// BrowseButton
			// 
			this.BrowseButton.Location = new System.Drawing.Point(442, 9);
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new System.Drawing.Size(79, 23);
			this.BrowseButton.TabIndex = 2;
			this.BrowseButton.Text = "Durchsuchen";
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// DataViewer
			// 
			this.DataViewer.AllowUserToAddRows = false;
			this.DataViewer.AllowUserToDeleteRows = false;
			this.DataViewer.AllowUserToOrderColumns = true;
			this.DataViewer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DataViewer.ContextMenuStrip = this.ContextMenu;
			this.DataViewer.EnableHeadersVisualStyles = false;
			this.DataViewer.Location = new System.Drawing.Point(12, 87);
			this.DataViewer.MultiSelect = false;
			this.DataViewer.Name = "DataViewer";
			this.DataViewer.ReadOnly = true;
			this.DataViewer.RowHeadersVisible = false;
			this.DataViewer.Size = new System.Drawing.Size(509, 225);
			this.DataViewer.TabIndex = 3;
			this.DataViewer.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataViewer_CellMouseDown);
			// 
			// ContextMenu
			// 
			this.ContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            zuordnenZuToolStripMenuItem,
            this.toolStripSeparator1,
            this.NameMenuItem,
            this.GenreMenuItem,
            this.FormatMenuItem});
			this.ContextMenu.Name = "ContextMenu";
			this.ContextMenu.ShowImageMargin = false;
			this.ContextMenu.Size = new System.Drawing.Size(163, 91);
			this.ContextMenu.Text = "Zuordnen";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
			// 
			// NameMenuItem
			// 
			this.NameMenuItem.Name = "NameMenuItem";
			this.NameMenuItem.Size = new System.Drawing.Size(162, 22);
			this.NameMenuItem.Text = "Filmname";
			this.NameMenuItem.Click += new System.EventHandler(this.NameMenuItem_Click);
			// 
			// GenreMenuItem
			// 
			this.GenreMenuItem.Name = "GenreMenuItem";
			this.GenreMenuItem.Size = new System.Drawing.Size(162, 22);
			this.GenreMenuItem.Text = "Genre";
			this.GenreMenuItem.Click += new System.EventHandler(this.GenreMenuItem_Click);
			// 
			// FormatMenuItem
			// 
			this.FormatMenuItem.Name = "FormatMenuItem";
			this.FormatMenuItem.Size = new System.Drawing.Size(162, 22);
			this.FormatMenuItem.Text = "Format";
			this.FormatMenuItem.Click += new System.EventHandler(this.FormatMenuItem_Click);
			// 
			// AnmerkungLabel
			// 
			this.AnmerkungLabel.AutoSize = true;
			this.AnmerkungLabel.Location = new System.Drawing.Point(11, 315);
			this.AnmerkungLabel.Name = "AnmerkungLabel";
			this.AnmerkungLabel.Size = new System.Drawing.Size(238, 39);
			this.AnmerkungLabel.TabIndex = 6;
			this.AnmerkungLabel.Text = "Anmerkung:\r\nUm das Programm kompatibel zu halten, können \r\nnicht alle Spalten impor" +
				"tiert werden.";
			// 
			// HintLabel
			// 
			this.HintLabel.AutoSize = true;
			this.HintLabel.Location = new System.Drawing.Point(12, 45);
			this.HintLabel.Name = "HintLabel";
			this.HintLabel.Size = new System.Drawing.Size(405, 39);
			this.HintLabel.TabIndex = 7;
			this.HintLabel.Text = "Es werden hier die Daten aus der Exceltabelle bzw. der Datenbank angezeigt.\r\nSie kö" +
				"nnen mit einem Linksklick und anschließendem Rechtsklick die zuzuordnente \r\nDaten" +
				"bank-/ Excelspalte wählen.";
			// 
			// GenreLabel
			// 
			this.GenreLabel.AutoSize = true;
			this.GenreLabel.Location = new System.Drawing.Point(12, 416);
			this.GenreLabel.Name = "GenreLabel";
			this.GenreLabel.Size = new System.Drawing.Size(36, 13);
			this.GenreLabel.TabIndex = 8;
			this.GenreLabel.Text = "Genre";
			// 
			// FormatLabel
			// 
			this.FormatLabel.AutoSize = true;
			this.FormatLabel.Location = new System.Drawing.Point(12, 442);
			this.FormatLabel.Name = "FormatLabel";
			this.FormatLabel.Size = new System.Drawing.Size(39, 13);
			this.FormatLabel.TabIndex = 9;
			this.FormatLabel.Text = "Format";
			// 
			// NameLabel
			// 
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(12, 390);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(51, 13);
			this.NameLabel.TabIndex = 10;
			this.NameLabel.Text = "Filmname";
			// 
			// ZuordnungLabel
			// 
			this.ZuordnungLabel.AutoSize = true;
			this.ZuordnungLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ZuordnungLabel.Location = new System.Drawing.Point(12, 367);
			this.ZuordnungLabel.Name = "ZuordnungLabel";
			this.ZuordnungLabel.Size = new System.Drawing.Size(109, 13);
			this.ZuordnungLabel.TabIndex = 11;
			this.ZuordnungLabel.Text = "Spaltenzuordnung";
			// 
			// FormatTextBox
			// 
			this.FormatTextBox.Location = new System.Drawing.Point(69, 439);
			this.FormatTextBox.Name = "FormatTextBox";
			this.FormatTextBox.Size = new System.Drawing.Size(73, 20);
			this.FormatTextBox.TabIndex = 13;
			// 
			// GenreTextBox
			// 
			this.GenreTextBox.Location = new System.Drawing.Point(69, 413);
			this.GenreTextBox.Name = "GenreTextBox";
			this.GenreTextBox.Size = new System.Drawing.Size(73, 20);
			this.GenreTextBox.TabIndex = 14;
			// 
			// NameTextBox
			// 
			this.NameTextBox.Location = new System.Drawing.Point(69, 387);
			this.NameTextBox.Name = "NameTextBox";
			this.NameTextBox.Size = new System.Drawing.Size(73, 20);
			this.NameTextBox.TabIndex = 16;
			// 
			// ImportButton
			// 
			this.ImportButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ImportButton.Location = new System.Drawing.Point(15, 468);
			this.ImportButton.Name = "ImportButton";
			this.ImportButton.Size = new System.Drawing.Size(81, 23);
			this.ImportButton.TabIndex = 18;
			this.ImportButton.Text = "Importieren";
			this.ImportButton.UseVisualStyleBackColor = true;
			this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
			// 
			// CancelButton
			// 
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Red;
			this.CancelButton.Location = new System.Drawing.Point(435, 468);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(85, 23);
			this.CancelButton.TabIndex = 19;
			this.CancelButton.Text = "Abbrechen";
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			// 
			// SheetsComboBox
			// 
			this.SheetsComboBox.FormattingEnabled = true;
			this.SheetsComboBox.Location = new System.Drawing.Point(351, 318);
			this.SheetsComboBox.Name = "SheetsComboBox";
			this.SheetsComboBox.Size = new System.Drawing.Size(135, 21);
			this.SheetsComboBox.TabIndex = 20;
			// 
			// SheetsLabel
			// 
			this.SheetsLabel.AutoSize = true;
			this.SheetsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SheetsLabel.Location = new System.Drawing.Point(279, 322);
			this.SheetsLabel.Name = "SheetsLabel";
			this.SheetsLabel.Size = new System.Drawing.Size(66, 13);
			this.SheetsLabel.TabIndex = 21;
			this.SheetsLabel.Text = "Datenblatt";
			// 
			// ReloadButton
			// 
			this.ReloadButton.BackgroundImage = global::DataViewer.Properties.Resources.reload;
			this.ReloadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ReloadButton.Location = new System.Drawing.Point(492, 316);
			this.ReloadButton.Name = "ReloadButton";
			this.ReloadButton.Size = new System.Drawing.Size(28, 24);
			this.ReloadButton.TabIndex = 22;
			this.ReloadButton.UseVisualStyleBackColor = true;
			this.ReloadButton.Click += new System.EventHandler(this.ReloadButton_Click);
			// 
			// ClearSelectionButton
			// 
			this.ClearSelectionButton.Location = new System.Drawing.Point(163, 398);
			this.ClearSelectionButton.Name = "ClearSelectionButton";
			this.ClearSelectionButton.Size = new System.Drawing.Size(86, 49);
			this.ClearSelectionButton.TabIndex = 23;
			this.ClearSelectionButton.Text = "Alle \r\nZuordnungen \r\nlöschen";
			this.ClearSelectionButton.UseVisualStyleBackColor = true;
			this.ClearSelectionButton.Click += new System.EventHandler(this.ClearSelectionButton_Click);
			// 
			// Import
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(534, 503);
			this.ControlBox = false;
			this.Controls.Add(this.ClearSelectionButton);
			this.Controls.Add(this.NameTextBox);
			this.Controls.Add(this.SheetsComboBox);
			this.Controls.Add(this.SheetsLabel);
			this.Controls.Add(this.ReloadButton);
			this.Controls.Add(this.GenreTextBox);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.ImportButton);
			this.Controls.Add(this.FormatTextBox);
			this.Controls.Add(this.ZuordnungLabel);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.FormatLabel);
			this.Controls.Add(this.GenreLabel);
			this.Controls.Add(this.AnmerkungLabel);
			this.Controls.Add(this.DataViewer);
			this.Controls.Add(this.HintLabel);
			this.Controls.Add(this.BrowseButton);
			this.Controls.Add(this.FileNameTextBox);
			this.Controls.Add(this.FileNameLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Import";
			this.Opacity = 0.95;
			this.Text = "The access and excel importing machine ...";
			((System.ComponentModel.ISupportInitialize)(this.DataViewer)).EndInit();
			this.ContextMenu.ResumeLayout(false);
			this.ContextMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
