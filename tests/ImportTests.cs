/*
 * Drives the Import dialog through MovieForm's button and checks what it hands back, reaching
 * private fields and handlers by reflection. WithDialog starts two WinForms timers before the
 * modal dialog opens, so their ticks run inside the dialog's message loop: one answers and records
 * message boxes, the other runs the test's actions once on the dialog and then closes it. Each
 * test gets a new instance, so boxes and Answer start empty and at OK. The assembly attribute runs
 * the tests one at a time, so Application.OpenForms holds only the running test's forms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DataViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataViewer.Tests
{
	public class ImportTests
	{
		/// <summary>
		/// The workbook beside the test assembly; its sheets are "Filme" and "Serien".
		/// </summary>
		static readonly string Workbook = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "movies.xls");
		// fetched by the README's setup from Debian's package mrtg-contrib
		static readonly string Database = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../mdb/usr/share/doc/mrtg-contrib/examples/contrib/monitor/Monitor.mdb"));
		// caption and text of each message box shown, answered with Answer
		readonly List<string> boxes = new List<string>();
		/// <summary>
		/// Tests change it inside act to choose how later boxes are answered.
		/// </summary>
		DialogResult Answer = DialogResult.OK;

		/// <summary>
		/// Reads a private instance field; a wrong name makes GetField return null and the call
		/// throw NullReferenceException.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>
		/// Invokes a public or private instance method and rethrows the method's own exception, so
		/// assertions and failures see its real type and stack trace.
		/// </summary>
		static object Call(object o, string name, params object[] args)
		{
			try
			{
				return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
			}
			catch(TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				// Never reached, since the line above always throws; it only lets the catch block
				// end without a return.
				throw;
			}
		}

		// Clicks MovieForm's button and, while the modal Import dialog is open, runs act on it;
		// message boxes are answered and recorded. Returns whether act left the dialog open.
		bool WithDialog(MovieForm form, Action<Import> act)
		{
			// An exception thrown inside a tick would go to the message loop, not to the test, so
			// it is kept here and rethrown after the dialog closes.
			Exception failure = null;
			bool open = false;
			// a timer is not ticked again while its handler runs, so the boxes get their own
			System.Windows.Forms.Timer boxTimer = new System.Windows.Forms.Timer();
			boxTimer.Interval = 20;
			boxTimer.Tick += delegate
			{
				// Only boxes still unanswered are taken, so each is recorded once; ToList copies
				// the list because setting DialogResult closes a box and changes OpenForms.
				foreach(Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
				{
					boxes.Add(box.Text + ": " + Field<string>(box, "msgbox_text"));
					box.DialogResult = Answer;
				}
			};
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				// The Tag marks a dialog already driven, so later ticks don't run act again while
				// it is still open.
				Import import = Application.OpenForms.OfType<Import>().FirstOrDefault(f => f.Tag == null);
				if(import == null)
				{
					return;
				}
				import.Tag = "driven";
				// Set when act itself closes the dialog, for example through Import or Cancel; it
				// is read before the Close below.
				bool closed = false;
				import.FormClosing += delegate { closed = true; };
				try
				{
					act(import);
				}
				catch(Exception e)
				{
					failure = e;
				}
				open = !closed;
				import.Close();
			};
			boxTimer.Start();
			timer.Start();
			// Blocks in ShowDialog until a tick closes the dialog.
			Call(form, "ImportButton_Click", null, EventArgs.Empty);
			timer.Dispose();
			boxTimer.Dispose();
			if(failure != null)
			{
				ExceptionDispatchInfo.Capture(failure).Throw();
			}
			return open;
		}

		/// <summary>
		/// Sets the file dialog's fields and raises its FileOk handlers without showing it; the
		/// tests pass 1 for a workbook and 2 for a database.
		/// </summary>
		static void Choose(Import import, string file, int filterIndex)
		{
			OpenFileDialog dialog = Field<OpenFileDialog>(import, "OpenFileDialog");
			dialog.FileName = file;
			dialog.FilterIndex = filterIndex;
			Call(dialog, "OnFileOk", new CancelEventArgs());
		}

		// right click on a cell of the first row, then the menu item
		static void Map(Import import, int column, string menuItem)
		{
			// Row 0 of the given column, pressed with the right mouse button.
			Call(import, "DataViewer_CellMouseDown", null, new DataGridViewCellMouseEventArgs(column, 0, 1, 1, new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0)));
			Call(import, menuItem + "_Click", null, EventArgs.Empty);
		}

		static string[] Headers(Import import)
		{
			return Field<DataGridView>(import, "DataViewer").Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
		}

		static string[] Column(Import import, int column)
		{
			return Field<DataGridView>(import, "DataViewer").Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
		}

		static void AssertUnchanged(MovieForm form)
		{
			Assert.Null(form.str_import_name);
			Assert.Null(form.import_filename);
			// The four codes are checked through their sum, which is 0 while none was set.
			Assert.Equal(0, form.import_name_code + form.import_genre_code + form.import_format_code + form.import_extension);
		}

		[Fact]
		public void StartOpensImportInTheUILanguage()
		{
			CultureInfo before = Thread.CurrentThread.CurrentUICulture;
			string[] texts = new string[2];
			try
			{
				// German gives "Durchsuchen"; French, having no texts of its own, gives the
				// English ones.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
				WithDialog(new MovieForm(), import => texts[0] = Field<Button>(import, "BrowseButton").Text);
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("fr-FR");
				WithDialog(new MovieForm(), import => texts[1] = Field<Button>(import, "BrowseButton").Text);
			}
			finally
			{
				// Restored so that later tests run in the culture they started with.
				Thread.CurrentThread.CurrentUICulture = before;
			}
			Assert.Equal(new[] { "Durchsuchen", "Browse ..." }, texts);
		}

		[Fact]
		public void WorkbookPreviewsItsFirstSheetWithHeaderTextsAndReloadsAnother()
		{
			WithDialog(new MovieForm(), import =>
			{
				Choose(import, Workbook, 1);
				ComboBox sheets = Field<ComboBox>(import, "SheetsComboBox");
				// The first sheet is selected and previewed right after the file is chosen.
				Assert.Equal(new[] { "Filme", "Serien" }, sheets.Items.Cast<string>());
				Assert.Equal(0, sheets.SelectedIndex);
				Assert.Equal(new[] { "Title", "Genre", "Format", "Year" }, Headers(import));
				Assert.Equal(new[] { "Alien", "Heat" }, Column(import, 0));

				sheets.SelectedIndex = 1;
				// Reloading shows the newly selected sheet: its headers and its second column.
				Call(import, "ReloadButton_Click", null, EventArgs.Empty);
				Assert.Equal(new[] { "Serie", "Staffeln" }, Headers(import));
				Assert.Equal(new[] { "3", "6" }, Column(import, 1));
			});
			Assert.Empty(boxes);
		}

		[Fact]
		public void ImportHandsTheMappingToMovieForm()
		{
			MovieForm form = new MovieForm();
			bool open = WithDialog(form, import =>
			{
				Choose(import, Workbook, 1);
				Map(import, 0, "NameMenuItem");
				Map(import, 1, "GenreMenuItem");
				Map(import, 2, "FormatMenuItem");
				// Column index 2 is shown as column number 3.
				Assert.Equal("Spalte 3", Field<TextBox>(import, "FormatTextBox").Text);
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
			});
			Assert.False(open);
			Assert.Equal(new[] { "Title", "Genre", "Format" }, new[] { form.str_import_name, form.str_import_genre, form.str_import_format });
			// A code is 65 plus the column index, so columns 0, 1 and 2 give 65, 66 and 67;
			// extension 1 marks a workbook.
			Assert.Equal(new[] { 65, 66, 67, 1 }, new[] { form.import_name_code, form.import_genre_code, form.import_format_code, form.import_extension });
			Assert.Equal(Workbook, form.import_filename);
			Assert.Equal("Filme", form.import_stname);
			Assert.Contains("Movietitle: Title (65)", form.Controls.OfType<Label>().Single().Text);
		}

		[Fact]
		public void TwoMappingsOnOneColumnAskAndGoOnOnlyWithYes()
		{
			MovieForm form = new MovieForm();
			// Preset to -1 so it shows whether Import wrote the field: after No it stays -1, after
			// Yes it becomes 0.
			form.import_table = -1;
			bool open = WithDialog(form, import =>
			{
				Choose(import, Workbook, 1);
				Map(import, 1, "NameMenuItem");
				Map(import, 1, "GenreMenuItem");
				Answer = DialogResult.No;
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
				Assert.Equal(-1, form.import_table);
				AssertUnchanged(form);
				Assert.True(import.Visible);
				Answer = DialogResult.Yes;
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
			});
			Assert.False(open);
			// Both clicks ask once about column 1 being title and genre alike.
			Assert.Equal(2, boxes.Count(b => b.StartsWith("Plausibilität fraglich!: ")));
			// Both mappings point at column 1, so both codes are 66.
			Assert.Equal(new[] { 66, 66, 0 }, new[] { form.import_name_code, form.import_genre_code, form.import_table });
			Assert.Equal(new[] { "Genre", "Genre", "Filme" }, new[] { form.str_import_name, form.str_import_genre, form.import_stname });
		}

		[Fact]
		public void NoTitleColumnWarnsAndStays()
		{
			MovieForm form = new MovieForm();
			bool open = WithDialog(form, import =>
			{
				Choose(import, Workbook, 1);
				Map(import, 1, "GenreMenuItem");
				// Without a title column Import warns and the dialog stays open; after the
				// selection is cleared it warns again, so two warnings in all.
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
				Map(import, 0, "NameMenuItem");
				Map(import, 2, "FormatMenuItem");
				Call(import, "ClearSelectionButton_Click", null, EventArgs.Empty);
				Assert.Equal("", Field<TextBox>(import, "NameTextBox").Text + Field<TextBox>(import, "GenreTextBox").Text + Field<TextBox>(import, "FormatTextBox").Text);
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
			});
			Assert.True(open);
			Assert.Equal(2, boxes.Count(b => b.StartsWith("Filmname wählen!: ")));
			AssertUnchanged(form);
		}

		[Fact]
		public void CancelClosesAndKeepsMovieForm()
		{
			MovieForm form = new MovieForm();
			bool open = WithDialog(form, import =>
			{
				Choose(import, Workbook, 1);
				Map(import, 0, "NameMenuItem");
				Call(import, "CancelButton_Click", null, EventArgs.Empty);
			});
			Assert.False(open);
			AssertUnchanged(form);
		}

		[Fact]
		public void DatabasePreviewsReloadsAndImportsColumnNumbers()
		{
			MovieForm form = new MovieForm();
			bool open = WithDialog(form, import =>
			{
				// The database's one table is listed, but the grid is filled only by the reload
				// below.
				Choose(import, Database, 2);
				Assert.Equal(new[] { "Monitor_Authenticate" }, Field<ComboBox>(import, "SheetsComboBox").Items.Cast<string>());
				Call(import, "ReloadButton_Click", null, EventArgs.Empty);
				Assert.Equal("EMail_Address", Headers(import)[4]);
				Assert.Equal(new[] { "nobody@sunnyline.co.za" }, Column(import, 4));
				Map(import, 4, "NameMenuItem");
				Map(import, 11, "GenreMenuItem");
				Call(import, "ImportButton_Click", null, EventArgs.Empty);
			});
			Assert.False(open);
			// For a database the codes are column numbers, index plus one: 4 gives 5 and 11 gives
			// 12; extension 2 marks a database.
			Assert.Equal(new[] { 5, 12, 2 }, new[] { form.import_name_code, form.import_genre_code, form.import_extension });
			Assert.Equal(new[] { "EMail_Address", "Comment", Database, "Monitor_Authenticate" }, new[] { form.str_import_name, form.str_import_genre, form.import_filename, form.import_stname });
		}

		[Fact]
		public void EmptyGridAndFilesThatCannotBeReadShowMessagesAndKeepTheDialog()
		{
			string file = Path.GetTempFileName();
			File.WriteAllText(file, "neither workbook nor database");
			bool open = WithDialog(new MovieForm(), import =>
			{
				Call(import, "NameMenuItem_Click", null, EventArgs.Empty);
				Assert.Equal("", Field<TextBox>(import, "NameTextBox").Text);
				Call(import, "ReloadButton_Click", null, EventArgs.Empty);
				Choose(import, file, 1);
				Choose(import, file, 2);
				Assert.Empty(Field<ComboBox>(import, "SheetsComboBox").Items);
			});
			Assert.True(open);
			// Five boxes in their order; the third and fourth carry fixed texts, the others only
			// their "Error" caption is checked.
			Assert.Equal(5, boxes.Count);
			Assert.StartsWith("Error: ", boxes[0]);
			Assert.StartsWith("Error: ", boxes[1]);
			Assert.Equal("Error 0: Select a sheet first!", boxes[2]);
			Assert.Equal("Error in Import.cs (method GetTableNames): An error occured: Couldn't open database.", boxes[3]);
			Assert.StartsWith("Error: ", boxes[4]);
			File.Delete(file);
		}

		[Fact]
		public void ExcelReaderReadsHeadersMixedDataAndSheetsByName()
		{
			utilities.ExcelReader reader = new utilities.ExcelReader();
			reader.ExcelFilename = Workbook;
			reader.SheetName = "Filme";
			DataTable table = reader.GetTable();
			// Headers is false by default, so the header row is data and the columns keep their
			// names F1 to F4.
			Assert.Equal("F4", table.Columns[3].ColumnName);
			// Row 0 holds the header text, row 1 the year as a double.
			Assert.Equal(new object[] { "Year", 1979.0 }, new[] { table.Rows[0][3], table.Rows[1][3] });
			reader.MixedData = true;
			// With MixedData every cell becomes text, so 1979.0 reads "1979".
			Assert.Equal("1979", reader.GetTable().Rows[1][3]);
			reader.SheetName = "Filme2";
			// A sheet name the workbook lacks makes GetTable throw.
			Assert.ThrowsAny<Exception>(() => reader.GetTable());
		}

		[Fact]
		public void IsIntTakesOnlyWholeNumbersThatFitAnInt()
		{
			Import import = new Import(new MovieForm(), "English");
			// int.MinValue is accepted, while int.MaxValue + 1 is rejected.
			Assert.True(import.IsInt("-2147483648"));
			Assert.False(import.IsInt("2147483648"));
			Assert.False(import.IsInt("1.5"));
			Assert.False(import.IsInt(null));
		}
	}
}
