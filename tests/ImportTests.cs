using System;
using System.Reflection;
using System.Windows.Forms;
using DataViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataViewer.Tests
{
	public class ImportTests
	{
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void LanguagePicksTheTexts()
		{
			Assert.Equal("Durchsuchen", Field<Button>(new Import(new MovieForm(), "German"), "BrowseButton").Text);
			Assert.Equal("Browse ...", Field<Button>(new Import(new MovieForm(), "Deutsch"), "BrowseButton").Text);
		}
	}
}
