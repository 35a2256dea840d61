/*
 * Xunit checks that start the app through Program.Run and read back its rows after the given taps
 * and typing.
 */
using Sample.Host;
using Xamarin.Forms;
using Xunit;

namespace Sample.Tests
{
	public class AppTests
	{
		[Fact]
		public void StartShowsTenRowsWithImageAndEmptyEntry()
		{
			var rows = Program.Run();
			Assert.Equal(10, rows.Length);
			Assert.All(rows, row =>
			{
				Assert.Equal("draw.png", ((FileImageSource)((ImageButton)row.Children[0]).Source).File);
				Assert.Empty(((Entry)row.Children[1]).Text ?? "");
			});
		}

		[Fact]
		public void TypedTextStandsInRowModel()
		{
			var rows = Program.Run("3=41");
			Assert.Equal("41", ((Model)rows[3].BindingContext).MotorCountString);
		}

		[Fact]
		public void TapCountsRowUpByOne()
		{
			// Expects row 1, tapped twice from empty, to read 2; row 3, typed 41 then tapped once,
			// to read 42; and untouched row 2 to keep a null Text.
			var rows = Program.Run("1", "1", "3=41", "3");
			Assert.Equal("2", ((Entry)rows[1].Children[1]).Text);
			Assert.Equal("42", ((Entry)rows[3].Children[1]).Text);
			Assert.Null(((Entry)rows[2].Children[1]).Text);
		}
	}
}
