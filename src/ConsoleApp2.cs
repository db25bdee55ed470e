/*
 * Keeps a 900-by-600 screen of 32-bit pixels in one shared int array, Display.LB, and draws lines
 * and flood fills into it. Test.Main first runs EnsureInitialized, which pins that array under a
 * Bitmap in Display_implementation______.Prepare and clears every pixel through
 * BGL_implementation______.ClearAll. DrawDemo then outlines a shape and fills it. Canvas addresses
 * pixel (x, y) as index 900 * y + x and takes its pen and background values from static fields of
 * BGL_implementation______. Because the bitmap reads the array in place, each Draw only paints
 * that bitmap onto the Graphics taken at startup.
 */
using System;
using System.Runtime.CompilerServices;

namespace Display
{
	public sealed partial class tLBuffer : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<int>
	{
		/// <summary>
		/// Holds 900 * 600 = 540000 ints, one per pixel, row by row. Prepare pins this very array,
		/// so the field must not be given a new array after startup.
		/// </summary>
		public int[] NullBasedArray;

		private void fg()
		{
		}

		public tLBuffer()
		{
			NullBasedArray = new int[540000];
		}

        /// <summary>
        /// Allocates a fresh buffer and copies all 540000 values, so later writes to either buffer
        /// do not reach the other.
        /// </summary>
        public tLBuffer Clone()
		{
			tLBuffer result = new tLBuffer();
			global::System.Array.Copy(NullBasedArray, result.NullBasedArray, 540000);
			return result;
		}

		/// <summary>
		/// IndexerName gives the indexer the property name "index" in metadata. Valid indices are 0
		/// to 539999, and others throw IndexOutOfRangeException from the array.
		/// </summary>
		[IndexerName("index")]
        internal int this[int index]
        {
			get
			{
				return NullBasedArray[index];
			}
			set
			{
				NullBasedArray[index] = value;
			}
		}

		/// <summary>
		/// Both enumerators walk the array in index order, that is, row by row from the top-left
		/// pixel.
		/// </summary>
		public global::System.Collections.IEnumerator GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}

		global::System.Collections.Generic.IEnumerator<int> global::System.Collections.Generic.IEnumerable<int>.GetEnumerator()
		{
			return ((global::System.Collections.Generic.IEnumerable<int>)NullBasedArray).GetEnumerator();
		}

		/// <summary>
		/// Compares element by element and returns at the first difference. Both operands must be
		/// non-null, since each is dereferenced.
		/// </summary>
		public static bool operator ==(tLBuffer a, tLBuffer b)
		{
			for (int i = 0; i < 540000; i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Exact negation of ==, with the same early return at the first differing element.
		/// </summary>
		public static bool operator !=(tLBuffer a, tLBuffer b)
		{
			for (int i = 0; i < 540000; i++)
			{
				if (a.NullBasedArray[i] != b.NullBasedArray[i])
				{
					return true;
				}
			}
			return false;
		}

        static tLBuffer()
        {
        }
    }
}

namespace PABCSystem
{
    /// <summary>
    /// Each read overload passes the caller's variable by ref for the implementation to set. write
    /// takes any object or a raw pointer.
    /// </summary>
    public interface IOSystem
    {
        int peek();
        char read_symbol();
        void read(ref int x);
        void read(ref double x);
        void read(ref char x);
        void read(ref string x);
        void read(ref byte x);
        void read(ref sbyte x);
        void read(ref short x);
        void read(ref ushort x);
        void read(ref uint x);
        void read(ref long x);
        void read(ref ulong x);
        void read(ref float x);
        void read(ref bool x);
        void read(ref System.Numerics.BigInteger x);
        void readln();
        string ReadLine();
        string ReadLexem();
        void write(object obj);
        unsafe void write(void* p);
        void writeln();
    }
}

namespace Display
{
	[ModuleMarker]
	public partial class Display
	{
		public static tLBuffer LB;

        public static void Startup()
		{
		}

		/// <summary>
		/// Writes value to indices start through start + count - 1, and a count of zero or less
		/// writes nothing. For example, FillLB(900, 3, v) sets the first three pixels of row 1.
		/// Indices run on across row ends, and any past 539999 throw.
		/// </summary>
		public static void FillLB(int start, int count, int value)
		{
			for (int i = start; i <= start + count - 1; ++i)
			{
				Display.LB[i] = value;
			}
		}

		/// <summary>
		/// Paints the whole bitmap at the top-left of the Graphics. Prepare must have run first,
		/// since both fields are null until then.
		/// </summary>
		public static void Draw()
		{
			Display_implementation______.Display_implementation______.Graphics.DrawImage(Display_implementation______.Display_implementation______.Bitmap, 0, 0);
		}

		/// <summary>
		/// Allocates the shared buffer before any member of Display is used, so FillLB and Prepare
		/// always find one.
		/// </summary>
		static Display()
		{
            if (Display.LB is null)
            {
                Display.LB = new tLBuffer();
            }
		}
	}

	/// <summary>
	/// Carries no data and only marks the class it is applied to.
	/// </summary>
	public class ModuleMarkerAttribute : System.Attribute
	{
		public ModuleMarkerAttribute()
		{
		}
	}
}

namespace Display_implementation______
{
	[StateMarker]
	public class Display_implementation______
	{
		public static System.Drawing.Graphics Graphics;
		public static System.Drawing.Bitmap Bitmap;
		/// <summary>
		/// Address of the pinned buffer that Bitmap reads its pixels from.
		/// </summary>
		public static IntPtr ptr;
        public static void Prepare()
		{
			// Pins the screen buffer so that the bitmap reads its pixels in place: every write
			// into LB is in the bitmap.
			ptr = System.Runtime.InteropServices.GCHandle.Alloc(Display.Display.LB.NullBasedArray, System.Runtime.InteropServices.GCHandleType.Pinned).AddrOfPinnedObject();
			// A stride of 900 * 4 bytes is one row of 900 four-byte ints, which matches the 900 *
			// y + x indexing used by Canvas.
			Bitmap = new System.Drawing.Bitmap(900, 600, 900 * 4, System.Drawing.Imaging.PixelFormat.Format32bppRgb, ptr);
			Graphics = GraphABC.GraphABC.Graphics;
		}
		static Display_implementation______()
		{
		}
	}

	public class StateMarkerAttribute : System.Attribute
	{
		public StateMarkerAttribute()
		{
		}
	}
}

namespace GraphicsLib
{
	[CanvasMarker]
	public class Canvas
	{
		public const int Red = 16711680;
		public const int Blue = 255;
		public static void Teardown()
		{
		}

		public static void SetColor(int C)
		{
			BGL_implementation______.BGL_implementation______.CurrentColor = C;
		}

		/// <summary>
		/// Fills row y in CurrentColor from the smaller to the larger x, with both ends inclusive.
		/// For HLine(200, 200, 100) the else branch starts at 900 * 200 + 100 and fills 101 pixels.
		/// </summary>
		public static void HLine(int x1, int y, int x2)
		{
			if (x1 <= x2)
			{
				Display.Display.FillLB(900 * y + x1, x2 - x1 + 1, BGL_implementation______.BGL_implementation______.CurrentColor);
			}
			else
			{
				Display.Display.FillLB(900 * y + x2, x1 - x2 + 1, BGL_implementation______.BGL_implementation______.CurrentColor);
			}
		}

		/// <summary>
		/// Steps through the buffer 900 indices at a time, one row per step, from the smaller y to
		/// the larger.
		/// </summary>
		public static void VLine(int x, int y1, int y2)
		{
			int i;
			if (y1 <= y2)
			{
				// Both ends are inclusive, as in HLine.
				for (i = 900 * y1 + x; i <= 900 * y2 + x; i += 900)
				{
					Display.Display.LB[i] = BGL_implementation______.BGL_implementation______.CurrentColor;
				}
			}
			else
			{
				for (i = 900 * y2 + x; i <= 900 * y1 + x; i += 900)
				{
					Display.Display.LB[i] = BGL_implementation______.BGL_implementation______.CurrentColor;
				}
			}
		}

		/// <summary>
		/// Scanline fill in CurrentColor bounded by pixels equal to bord. It scans left and right
		/// from (x, y) to the nearest bord pixels and fills the span between them. Then, for the
		/// rows above and below, it walks that span from right to left and recurses at each pixel
		/// that is neither bord nor CurrentColor. Each row must be closed by bord on both sides, or
		/// the scans run past the row ends and finally out of the array.
		/// </summary>
		public static void FloodFill(int x, int y, int bord)
		{
			int j = x;
			while (GetPixel(j, y) != bord)
			{
				--j;
			}
			// If the seed pixel is itself bord, j becomes x + 1 and k becomes x - 1, so nothing is
			// filled and the neighbour loops do not run.
			++j;
			int k = x;
			while (GetPixel(k, y) != bord)
			{
				++k;
			}
			--k;
			// When x sits on a one-pixel gap between borders, j equals k and HLine fills that one
			// pixel.
			if (j <= k)
			{
				HLine(j, y, k);
			}
			// Repaints the whole bitmap after each span, so the fill appears span by span.
			Draw();
			int row = y - 1;
            do
            {
                x = k;
                while (x >= j)
                {
                    // Skipping pixels already in CurrentColor keeps a filled span from being
                    // entered again, which is what ends the recursion.
                    while (x >= j && (GetPixel(x, row) == bord || GetPixel(x, row) == BGL_implementation______.BGL_implementation______.CurrentColor))
                    {
                        --x;
                    }
                    if (x >= j)
                    {
                        FloodFill(x, row, bord);
                    }
                    // The span just filled by the recursive call is now CurrentColor, so the next
                    // pass of the inner loop skips over it.
                    --x;
                }
                // row starts at y - 1 and steps by 2, so the loop visits exactly the row above and
                // then the row below the filled span.
                row += 2;
            }
            while (row <= y + 1);
		}

		/// <summary>
		/// Does no range check of its own. An x outside 0 to 899 reads a pixel of a neighbouring
		/// row, and an index outside the array throws.
		/// </summary>
		public static int GetPixel(int x, int y)
		{
			return Display.Display.LB[900 * y + x];
		}

		public static void Draw()
		{
			Display.Display.Draw();
		}

		public static void SetBkColor(int C)
		{
			BGL_implementation______.BGL_implementation______.BackgroundColor = C;
		}

		/// <summary>
		/// Fills all 540000 pixels with BackgroundColor; calling SetBkColor alone repaints nothing.
		/// </summary>
		public static void ClearDevice()
		{
			Display.Display.FillLB(0, 540000, BGL_implementation______.BGL_implementation______.BackgroundColor);
		}

		static Canvas()
		{
		}
	}

	public class CanvasMarkerAttribute : System.Attribute
	{
		public CanvasMarkerAttribute()
		{
		}
	}
}

namespace BGL_implementation______
{
	[CanvasStateMarker]
	public class BGL_implementation______
	{
		/// <summary>
		/// The pen value that HLine, VLine and FloodFill write, and also the value FloodFill treats
		/// as already filled.
		/// </summary>
		public static int CurrentColor;
		public static int BackgroundColor;
        public static void Reset()
		{
		}

		/// <summary>
		/// Sets pen 0 and background 16777215, then clears the whole screen to that background.
		/// </summary>
		public static void ClearAll()
		{
			GraphicsLib.Canvas.SetColor(0);
			GraphicsLib.Canvas.SetBkColor(16777215);
			GraphicsLib.Canvas.ClearDevice();
		}

		static BGL_implementation______()
		{
		}
	}

	public class CanvasStateMarkerAttribute : System.Attribute
	{
		public CanvasStateMarkerAttribute()
		{
		}
	}
}

namespace Test
{
	[RunnerMarker]
	public class Test
	{
        public static void Finish()
		{
		}

		public static int Index;
		public static int FirstValue;
		public static int SecondValue;
		public static bool initialized;
		public static void DrawDemo()
		{
			// The six lines form a closed L-shaped outline, and the seed point (190, 190) lies
			// inside it.
			GraphicsLib.Canvas.SetColor(GraphicsLib.Canvas.Red);
			GraphicsLib.Canvas.HLine(50, 100, 200);
			GraphicsLib.Canvas.VLine(200, 100, 200);
			GraphicsLib.Canvas.HLine(200, 200, 100);
			GraphicsLib.Canvas.VLine(100, 200, 150);
			GraphicsLib.Canvas.HLine(100, 150, 50);
			GraphicsLib.Canvas.VLine(50, 150, 100);
			GraphicsLib.Canvas.SetColor(GraphicsLib.Canvas.Blue);
			// Seed row 190 is bounded by the vertical lines at x = 100 and x = 200, so the first
			// span filled is x = 101 to 199.
			GraphicsLib.Canvas.FloodFill(190, 190, GraphicsLib.Canvas.Red);
			GraphicsLib.Canvas.Draw();
		}

		public static void EnsureInitialized()
		{
			// The flag is set before the setup calls, so a nested call back into EnsureInitialized
			// returns at once.
			if (!initialized)
			{
				initialized = true;
				PABCSystem.PABCSystem.IsConsoleApplication = false;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.fo();
				PABCExtensions_implementation______.PABCExtensions_implementation______.gw();
				GraphABCHelper_implementation______.GraphABCHelper_implementation______.gz();
                GraphABC_implementation______.GraphABC_implementation______.hc();
                // Prepare must run before DrawDemo, because Draw uses the Bitmap and Graphics
                // fields that Prepare assigns.
                Display_implementation______.Display_implementation______.Prepare();
                BGL_implementation______.BGL_implementation______.ClearAll();
			}
		}

        public static void Cleanup() {
		}

		public Test()
		{
		}

		public static void Main()
		{
			EnsureInitialized();
			DrawDemo();
		}

    }

	public class RunnerMarkerAttribute : System.Attribute
	{
		public RunnerMarkerAttribute()
		{
		}
	}
}

namespace GraphABC
{
	/// <summary>
	/// The members take the default values 0 to 4 in the order listed.
	/// </summary>
	public enum BrushStyleType
	{
		bsSolid,
		bsClear,
		bsHatch,
		bsGradient,
		bsNone
	}

	/// <summary>
	/// fsNormal through fsBoldItalicUnderline take the values 0 to 7 in order.
	/// </summary>
	public enum FontStyleType
	{
		fsNormal,
		fsBold,
		fsItalic,
		fsBoldItalic,
		fsUnderline,
		fsBoldUnderline,
		fsItalicUnderline,
		fsBoldItalicUnderline
	}
}
