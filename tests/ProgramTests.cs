using System.Linq;
using Xunit;

// All tests share the one static screen buffer and window.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsoleApp2.Tests
{
	public class ProgramTests
	{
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
			Assert.Equal(GraphicsLib.Canvas.Blue, Display_implementation______.Display_implementation______.Bitmap.GetPixel(190, 190).ToArgb() & 0xFFFFFF);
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
			Assert.Equal(0xFFFFFF, snapshot.ElementAt(900 * 20 + 10));
		}
	}
}
