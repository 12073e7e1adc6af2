using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using cyviza;
using Xunit;

namespace ScriptEditor.Tests
{
	/// <summary>
	/// The editor's text box as Form1_Load sets it up: its colour rules, the caret's place in the
	/// status bar, and Undo after colouring.
	/// </summary>
	public class TxtBoxTests
	{
		private static Color ColourAt(TxtBox box, string text, string part)
		{
			box.Select(text.IndexOf(part), part.Length);
			return box.SelectionColor;
		}

		/// <summary>Types as the keyboard does: one WM_CHAR per character.</summary>
		private static void Type(TxtBox box, string keys)
		{
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char c in keys)
				wndProc.Invoke(box, new object[] { Message.Create(box.Handle, 0x102, (IntPtr)c, IntPtr.Zero) });
		}

		[Fact]
		public void ColoursEachRecognitionAndType()
		{
			using (var e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				string text = "mov eax, 1 // set it\nnop /* a\nb */ EAX\nlog x\"hi\"\n";
				box.Text = text;
				// WholeWord, any case, Word: commands and registers.
				Assert.Equal(Color.Magenta, ColourAt(box, text, "mov"));
				Assert.Equal(Color.Blue, ColourAt(box, text, "eax"));
				Assert.Equal(box.ForeColor, ColourAt(box, text, "1 "));
				// Contains, ToEOL: the comment to the line's end and no further.
				Assert.Equal(Color.DeepSkyBlue, ColourAt(box, text, "// set it"));
				Assert.Equal(box.ForeColor, ColourAt(box, text, "nop"));
				// StartsWith, ToCloseToken: across lines, and scanning goes on after it.
				Assert.Equal(Color.LightSkyBlue, ColourAt(box, text, "/* a"));
				Assert.Equal(Color.LightSkyBlue, ColourAt(box, text, "b */"));
				Assert.Equal(Color.Blue, ColourAt(box, text, "EAX"));
				// Contains, Word: the whole word holding a quote.
				Assert.Equal(Color.Red, ColourAt(box, text, "x\"hi\""));
				// A word that stops being recognised goes back to the box's ForeColor.
				box.Select(0, 0);
				box.SelectedText = "x";
				Assert.Equal(box.ForeColor, ColourAt(box, box.Text, "xmov"));
			}
		}

		[Fact]
		public void StatusBarShowsCaretLineAndColumn()
		{
			using (var e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				box.Text = "var x\nmov x, 1\nfind eip, 0";
				box.Select(box.Text.IndexOf("find") + 4, 0);
				e.Call("find_cur_location");
				Assert.Equal("Line=3, Ch=4", e.Get<StatusBarPanel>("statusBarPanel1").Text);
			}
		}

		[Fact]
		public void UndoTakesTheTypedWordAwayAndColouringIsNoEdit()
		{
			using (var e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				box.Focus();
				Type(box, "nop");
				box.Text = "var x\n";
				box.Select(box.Text.Length, 0);
				Type(box, "mov");
				Assert.Equal(Color.Magenta, ColourAt(box, box.Text, "mov"));
				box.Select(box.Text.Length, 0);

				e.Set("flag", false);
				typeof(TxtBox).GetMethod("Colour", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, null);
				Assert.False(e.Get<bool>("flag"));
				Assert.Equal(box.Text.Length, box.SelectionStart);

				e.Call("undo");
				Assert.Equal("var x\n", box.Text);
			}
		}
	}
}
