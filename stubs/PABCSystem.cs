// Stand-in for the PABCSystem runtime, which no package registry serves: only the members that
// src/ConsoleApp2.cs calls, written for this program.
namespace PABCSystem
{
	public static class PABCSystem
	{
		public static bool IsConsoleApplication;
		public static System.Collections.Generic.Dictionary<string, string> __CONFIG__ = new System.Collections.Generic.Dictionary<string, string>();
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		// The runtime's start-up: applies the locale that the program put into __CONFIG__.
		public static void fo()
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(PABCSystem.PABCSystem.__CONFIG__["full_locale"]);
		}
	}
}

namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		// Nothing to prepare for this program.
		public static void gw()
		{
		}
	}
}

namespace GraphABCHelper_implementation______
{
	public static class GraphABCHelper_implementation______
	{
		// Nothing to prepare for this program.
		public static void gz()
		{
		}
	}
}
