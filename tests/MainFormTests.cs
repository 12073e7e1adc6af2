/*
 * Checks Main_Form's file, edit, find and print commands through the Editor fixture, which reaches
 * private fields and handlers by name. Each test builds its own editor and drives it by menu
 * clicks or direct handler calls. It then reads back the script box, the flag field, the window
 * title or the printed pages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using cyviza;
using Xunit;

namespace ScriptEditor.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void Save_writes_the_script_to_its_file_and_clears_the_changes_marker()
		{
			string path = Path.GetTempFileName();
			using (Editor e = new Editor())
			{
				e.Get<TxtBox>("richTextBox1").Text = "var x\nmov x, 1";
				// The private filename field gives the save its target; afterwards the title must
				// be that path and flag false.
				e.Set("filename", path);
				e.Click("menu_save");
				Assert.Equal("var x\nmov x, 1", File.ReadAllText(path));
				Assert.Equal(path, e.Form.Text);
				Assert.False(e.Get<bool>("flag"));
			}
			File.Delete(path);
		}

		[Fact]
		public void New_empties_the_script_and_leaves_nothing_to_save()
		{
			using (Editor e = new Editor())
			{
				e.Get<TxtBox>("richTextBox1").Text = "mov eax, 1";
				e.Set("flag", false);
				e.Click("menu_New");
				Assert.Equal("", e.Get<TxtBox>("richTextBox1").Text);
				Assert.False(e.Get<bool>("flag"));
			}
		}

		[Fact]
		public void Exit_without_changes_closes_the_window_unasked()
		{
			// No using block: the click is expected to dispose the form itself.
			Editor e = new Editor();
			e.Click("menu_exit");
			Assert.True(e.Form.IsDisposed);
		}

		[Fact]
		public void Picking_a_command_shows_its_help_and_double_click_appends_it()
		{
			using (Editor e = new Editor())
			{
				ListBox list = e.Get<ListBox>("listBox1");
				// Item 4 of the command list must be ADD; the double-click handler, called
				// directly, appends "ADD " to the empty script.
				list.SelectedIndex = 4;
				Assert.StartsWith("ADD dest, src", e.Get<TxtBox>("richTextBox2").Text);
				e.Call("listBox1_DoubleClick", list, EventArgs.Empty);
				Assert.Equal("ADD ", e.Get<TxtBox>("richTextBox1").Text);
			}
		}

		[Fact]
		public void Edit_delete_removes_the_selection()
		{
			using (Editor e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				box.Text = "mov eax, 1";
				// Selecting 4 characters from index 3 takes " eax" out of "mov eax, 1", leaving
				// "mov, 1".
				box.Select(3, 4);
				e.Click("menu_delete");
				Assert.Equal("mov, 1", box.Text);
			}
		}

		[Fact]
		public void Word_warped_is_checked_exactly_while_lines_wrap()
		{
			using (Editor e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				MenuItem warp = e.Get<MenuItem>("menu_warp");
				Assert.Equal(box.WordWrap, warp.Checked);
				e.Click("menu_warp");
				Assert.True(box.WordWrap);
				Assert.True(warp.Checked);
				Assert.Equal("Word unwarped", warp.Text);
			}
		}

		[Fact]
		public void Time_date_adds_a_comment_after_the_script()
		{
			using (Editor e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				box.Text = "mov eax, 1\n";
				e.Click("menu_timedate");
				Assert.StartsWith("mov eax, 1\n/* ", box.Text);
				Assert.EndsWith(DateTime.Now.ToLongDateString() + " */", box.Text);
				Assert.Equal(box.Text.Length, box.SelectionStart);
			}
		}

		[Fact]
		public void Find_takes_a_match_at_the_caret_and_up_finds_the_one_before()
		{
			using (Editor e = new Editor())
			{
				TxtBox box = e.Get<TxtBox>("richTextBox1");
				box.Text = "mov eax, 1\nMOV ebx, 2\nmov ecx, 3";
				box.Select(0, 0);
				// Each line is eleven characters, so the matches start at 0, 11 and 22. A match
				// right at the caret is taken, and the next call moves on to 11 although it is
				// upper case.
				e.Call("Locate_text", "mov", true, false);
				Assert.Equal(0, box.SelectionStart);
				e.Call("Locate_text", "mov", true, false);
				Assert.Equal(11, box.SelectionStart);
				box.Select(box.Text.Length, 0);
				e.Call("Locate_text", "mov", false, true);
				// From the end the upward search lands on the last match at 22, then on the one
				// before it at 11.
				Assert.Equal(22, box.SelectionStart);
				e.Call("Locate_text", "mov", false, false);
				Assert.Equal(11, box.SelectionStart);
				Assert.Equal(3, box.SelectionLength);
			}
		}

		[Fact]
		public void Print_puts_the_script_on_as_many_pages_as_it_needs()
		{
			using (Editor e = new Editor())
			{
				PrintDocument document = e.Get<PrintDocument>("document");
				e.Get<TxtBox>("richTextBox1").Text = "mov eax, 1";
				Assert.Equal(1, Pages(document));
				string script = "";
				for (int i = 0; i < 120; i++)
					script += "mov eax, " + i + "\n";
				e.Get<TxtBox>("richTextBox1").Text = script;
				int pages = Pages(document);
				Assert.InRange(pages, 2, 4);
				Bitmap page = (Bitmap)preview.GetPreviewPageInfo()[0].Image;
				int dark = Editor.DarkPixels(page, 2);
				Assert.True(dark > 100, "printed pixels " + dark);
				// Printing again must give the same count, so nothing left by the previous run may
				// change the paging.
				Assert.Equal(pages, Pages(document));
			}
		}

		/// <summary>
		/// Static, so that the page images of the last run can still be read after Pages returns.
		/// </summary>
		private static PreviewPrintController preview;

		private static int Pages(PrintDocument document)
		{
			// A new controller for each run, so the page count covers only that run.
			preview = new PreviewPrintController();
			document.PrintController = preview;
			document.Print();
			return preview.GetPreviewPageInfo().Length;
		}
	}
}
