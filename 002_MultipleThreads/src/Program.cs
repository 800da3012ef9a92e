using System;
using System.Windows.Forms;

namespace MultipleThreads {
	/// <summary>
	/// Starts the program.
	/// </summary>
	internal static class Program {
		[STAThread]
		private static void Main() {
			Application.Run(new MTForm());
		}
	}
}
