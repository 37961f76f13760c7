using System;
using assist_cu_v1;

// Starts the program as its own start does, closing its dialogs and main window and printing what
// they said, for the tests whose start ends the process.
static class Harness
{
	[STAThread]
	static void Main(string[] args)
	{
		using (Dialogs dialogs = new Dialogs())
		{
			dialogs.close_also = form => form is mky43_set_1;
			dialogs.said = text => { Console.WriteLine(text); Console.Out.Flush(); };
			mky43_set_1.Main(args);
		}
	}
}
