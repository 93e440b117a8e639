using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SSMaHoGUI
{
	static class Program
	{
		/// <summary>
		/// The program's own folder, ending in a separator. SSMaPaT2.exe and SSMaPaT2Hook.dll lie
		/// there, and the settings file records it.
		/// </summary>
		public static string directory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;

		[STAThread]
		static void Main()
		{
			Application.Run(new frmBegin());
		}
	}
}
