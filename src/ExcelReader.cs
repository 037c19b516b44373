using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ExcelDataReader;

namespace utilities
{
	/// <summary>
	/// Reads the sheet names and the sheets of an .xls workbook.
	/// </summary>
	public class ExcelReader : IDisposable
	{
		public String ExcelFilename;
		public String SheetName;
		// true: the first row gives the column names; false: it is data and the columns are F1, F2, ...
		public bool Headers;
		// true: every cell is read as text
		public bool MixedData;
		// true: the workbook stays open after a call until Close()
		public bool KeepConnectionOpen;
		IExcelDataReader reader;

		public String[] GetExcelSheetNames()
		{
			Open();
			try
			{
				List<String> names = new List<String>();
				do
				{
					names.Add(reader.Name);
				}
				while(reader.NextResult());
				return names.ToArray();
			}
			finally
			{
				if(!KeepConnectionOpen)
				{
					Close();
				}
			}
		}

		public DataTable GetTable()
		{
			Open();
			try
			{
				while(reader.Name != SheetName)
				{
					if(!reader.NextResult())
					{
						throw new Exception(string.Format("The workbook has no sheet '{0}'.", SheetName));
					}
				}
				DataTable table = new DataTable(SheetName);
				for(int i = 0; i < reader.FieldCount; i++)
				{
					table.Columns.Add("F" + (i + 1), MixedData ? typeof(String) : typeof(Object));
				}
				if(Headers && reader.Read())
				{
					for(int i = 0; i < reader.FieldCount; i++)
					{
						String text = Convert.ToString(reader.GetValue(i));
						if(text != "")
						{
							table.Columns[i].ColumnName = text;
						}
					}
				}
				while(reader.Read())
				{
					DataRow row = table.NewRow();
					for(int i = 0; i < reader.FieldCount; i++)
					{
						Object value = reader.GetValue(i);
						if(value != null)
						{
							row[i] = MixedData ? Convert.ToString(value) : value;
						}
					}
					table.Rows.Add(row);
				}
				return table;
			}
			finally
			{
				if(!KeepConnectionOpen)
				{
					Close();
				}
			}
		}

		// Opens the workbook, or goes back to its first sheet when it is open already.
		void Open()
		{
			if(reader == null)
			{
				reader = ExcelReaderFactory.CreateBinaryReader(File.OpenRead(ExcelFilename));
			}
			else
			{
				reader.Reset();
			}
		}

		public void Close()
		{
			if(reader != null)
			{
				reader.Dispose();
				reader = null;
			}
		}

		public void Dispose()
		{
			Close();
		}
	}
}
