// Stand-in for DiManToken.exe, the separate token manager program, which cannot be had here:
// "Token-Manager starten" in the settings dialog starts this one, and it only says so.
using System;

static class Program
{
	static void Main()
	{
		Console.WriteLine("DiManToken: token manager started");
	}
}
