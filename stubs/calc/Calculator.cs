// Stand-in for the system calculator (calc.exe), which Tools > Calculator starts by name.
// It only opens a window titled "Calculator": no arithmetic.
using System;
using System.Windows.Forms;

namespace Calc
{
	public class Calculator : Form
	{
		public Calculator()
		{
			this.Text = "Calculator";
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new Calculator());
		}
	}
}
