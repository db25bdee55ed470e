/*
 * Tests that draw through GraphicsLib.Canvas into the shared screen buffer Display.Display.LB,
 * then read the result back with GetPixel, with the displayed bitmap, and with tLBuffer clones and
 * their equality operators. Every test but one first calls StartFromWhiteScreen, so the checks for
 * 0xFFFFFF depend on that reset.
 */
using System.Linq;
using Xunit;

// All tests share the one static screen buffer and window.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsoleApp2.Tests
{
	public class ProgramTests
	{
		/// <summary>
		/// Initializes, then clears, so that pixels left by earlier tests cannot leak into this
		/// one.
		/// </summary>
		static void StartFromWhiteScreen()
		{
			Test.Test.EnsureInitialized();
			BGL_implementation______.BGL_implementation______.ClearAll();
		}

		[Fact]
		public void DemoDrawsRedOutlineFilledBlue()
		{
			StartFromWhiteScreen();
			Test.Test.DrawDemo();
			Assert.Equal(GraphicsLib.Canvas.Blue, GraphicsLib.Canvas.GetPixel(190, 190));
			Assert.Equal(GraphicsLib.Canvas.Blue, GraphicsLib.Canvas.GetPixel(60, 110));
			Assert.Equal(GraphicsLib.Canvas.Red, GraphicsLib.Canvas.GetPixel(100, 175));
			Assert.Equal(0xFFFFFF, GraphicsLib.Canvas.GetPixel(60, 190));
			// ToArgb carries an alpha byte, so it is masked to 24 bits before comparing with the
			// buffer's colour.
			Assert.Equal(GraphicsLib.Canvas.Blue, Display_implementation______.Display_implementation______.Bitmap.GetPixel(190, 190).ToArgb() & 0xFFFFFF);
		}

		[Fact]
		public void LinesHoldBothEndsOnClearedScreen()
		{
			// Sets up its own background rather than the white reset.
			GraphicsLib.Canvas.SetBkColor(0x00FF00);
			GraphicsLib.Canvas.ClearDevice();
			Assert.Equal(0x00FF00, GraphicsLib.Canvas.GetPixel(0, 0));
			Assert.Equal(0x00FF00, GraphicsLib.Canvas.GetPixel(899, 599));
			GraphicsLib.Canvas.SetColor(GraphicsLib.Canvas.Red);
			GraphicsLib.Canvas.HLine(30, 10, 20);
			GraphicsLib.Canvas.VLine(40, 30, 20);
			// The first argument is larger than the third, yet both ends are drawn inclusively: 20
			// and 30 turn red, while 19 and 31 keep the background.
			Assert.Equal(new[] { 0x00FF00, GraphicsLib.Canvas.Red, GraphicsLib.Canvas.Red, 0x00FF00 },
				new[] { GraphicsLib.Canvas.GetPixel(19, 10), GraphicsLib.Canvas.GetPixel(20, 10), GraphicsLib.Canvas.GetPixel(30, 10), GraphicsLib.Canvas.GetPixel(31, 10) });
			Assert.Equal(new[] { 0x00FF00, GraphicsLib.Canvas.Red, GraphicsLib.Canvas.Red, 0x00FF00 },
				new[] { GraphicsLib.Canvas.GetPixel(40, 19), GraphicsLib.Canvas.GetPixel(40, 20), GraphicsLib.Canvas.GetPixel(40, 30), GraphicsLib.Canvas.GetPixel(40, 31) });
		}

		[Fact]
		public void FloodFillFillsOnePixelCorridor()
		{
			StartFromWhiteScreen();
			GraphicsLib.Canvas.SetColor(GraphicsLib.Canvas.Red);
			// Builds a closed red box whose only interior is the column x = 601, for y from 301 to
			// 319.
			GraphicsLib.Canvas.VLine(600, 300, 320);
			GraphicsLib.Canvas.VLine(602, 300, 320);
			GraphicsLib.Canvas.HLine(600, 300, 602);
			GraphicsLib.Canvas.HLine(600, 320, 602);
			GraphicsLib.Canvas.SetColor(GraphicsLib.Canvas.Blue);
			GraphicsLib.Canvas.FloodFill(601, 310, GraphicsLib.Canvas.Red);
			for (int y = 301; y <= 319; y++)
			{
				Assert.Equal(GraphicsLib.Canvas.Blue, GraphicsLib.Canvas.GetPixel(601, y));
			}
			Assert.Equal(0xFFFFFF, GraphicsLib.Canvas.GetPixel(603, 310));
			Display.tLBuffer before = Display.Display.LB.Clone();
			// The seed lies on the border colour itself, so the buffer must stay equal to the
			// clone.
			GraphicsLib.Canvas.FloodFill(600, 310, GraphicsLib.Canvas.Red);
			Assert.True(before == Display.Display.LB);
		}

		[Fact]
		public void CloneIsIndependentSnapshot()
		{
			StartFromWhiteScreen();
			Display.tLBuffer snapshot = Display.Display.LB.Clone();
			Assert.True(snapshot == Display.Display.LB);
			Assert.False(snapshot != Display.Display.LB);
			GraphicsLib.Canvas.HLine(10, 20, 10);
			Assert.True(snapshot != Display.Display.LB);
			Assert.False(snapshot == Display.Display.LB);
			// Index 900 * 20 + 10 = 18010 is pixel (10, 20) in row-major order. The clone still
			// holds white there.
			Assert.Equal(0xFFFFFF, snapshot.ElementAt(900 * 20 + 10));
		}
	}
}
