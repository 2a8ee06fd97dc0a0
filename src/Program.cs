using System;
using System.Windows.Forms;

namespace ControlCenterCsharp
{
	static class Program
	{
		/// <summary> 
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Only one instance runs: a second one fails the zero-timeout wait on this named mutex
			// and exits without a window. The mutex is kept alive until the dialog closes.
			System.Threading.Mutex mutex = new System.Threading.Mutex(true,
				System.Windows.Forms.Application.ProductName + "obradex");

			if (mutex.WaitOne(0, false))
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				Application.Run(new FORM_CC());
			}
			GC.KeepAlive(mutex);
		}
	}
}
