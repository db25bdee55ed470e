// Stand-in for the GraphABC graphics library, which no package registry serves: only the window
// that src/ConsoleApp2.cs draws into, written for this program.
namespace GraphABC
{
	public static class GraphABC
	{
		// The window's graphics, which Display_implementation______.Prepare hands to Display.Draw.
		public static System.Drawing.Graphics Graphics;
	}
}

namespace GraphABC_implementation______
{
	public static class GraphABC_implementation______
	{
		// Opens the 900 x 600 window on a thread of its own, which keeps the program alive until
		// the window is closed, and returns once the window has painted for the first time, so
		// that this first paint cannot erase what the program draws.
		public static void hc()
		{
			System.Threading.ManualResetEvent painted = new System.Threading.ManualResetEvent(false);
			System.Windows.Forms.Form form = new System.Windows.Forms.Form();
			form.ClientSize = new System.Drawing.Size(900, 600);
			form.Paint += (sender, e) => painted.Set();
			new System.Threading.Thread(() => System.Windows.Forms.Application.Run(form)).Start();
			painted.WaitOne();
			GraphABC.GraphABC.Graphics = form.CreateGraphics();
			// Copies the screen's pixels as they are: blending would read the unused top byte of
			// each pixel as alpha.
			GraphABC.GraphABC.Graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
		}
	}
}
