using System;
using System.Reflection;
using System.Windows.Forms;
using Olly_Script_Editro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScriptEditor.Tests
{
	/// <summary>
	/// Builds Main_Form as Main does and shows it, so that Form1_Load has run, and reaches its
	/// private members by name.
	/// </summary>
	public class Editor : IDisposable
	{
		public Main_Form Form = new Main_Form();

		public Editor()
		{
			this.Form.Show();
			Application.DoEvents();
		}

		public T Get<T>(string name)
		{
			return (T)typeof(Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
		}

		public void Set(string name, object value)
		{
			typeof(Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this.Form, value);
		}

		public object Call(string name, params object[] args)
		{
			return typeof(Main_Form).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this.Form, args);
		}

		/// <summary>Raises a menu item's or a button's Click as the user's click does.</summary>
		public void Click(string name)
		{
			object item = typeof(Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Form);
			if (item is MenuItem)
				((MenuItem)item).PerformClick();
			else
				((Button)item).PerformClick();
			Application.DoEvents();
		}

		/// <summary>Counts the dark pixels of bitmap, every step-th one each way.</summary>
		public static int DarkPixels(System.Drawing.Bitmap bitmap, int step)
		{
			int dark = 0;
			for (int x = 0; x < bitmap.Width; x += step)
				for (int y = 0; y < bitmap.Height; y += step)
					if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
						dark++;
			return dark;
		}

		public void Dispose()
		{
			this.Set("flag", false);
			this.Form.Dispose();
		}
	}
}
