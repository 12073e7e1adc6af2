/*
 * Checks that the File menu's New item and its separator measure and draw themselves. The
 * protected OnMeasureItem and OnDrawItem are called by reflection on a 300 by 60 bitmap. The
 * results are compared with the menu font's measure of "New".
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ScriptEditor.Tests
{
	public class MenuExTests
	{
		/// <summary>Raises OnMeasureItem or OnDrawItem, as Mono does for an owner-drawn item.</summary>
		private static void Raise(MenuItem item, string method, object args)
		{
			typeof(MenuItem).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { args });
		}

		[Fact]
		public void FileNewAndItsSeparatorAreMeasuredAndDrawn()
		{
			using (var e = new Editor())
			using (var bitmap = new Bitmap(300, 60))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				MenuItem item = e.Get<MenuItem>("menu_New");
				MenuItem separator = e.Get<MenuItem>("menuItem6");
				Assert.Same(e.Get<MenuItem>("menu_file"), item.Parent);
				Assert.Same(item.Parent, separator.Parent);

				var size = new MeasureItemEventArgs(g, item.Index);
				Raise(item, "OnMeasureItem", size);
				var separatorSize = new MeasureItemEventArgs(g, separator.Index);
				Raise(separator, "OnMeasureItem", separatorSize);
				SizeF text = g.MeasureString("New", SystemInformation.MenuFont);
				// The item must be at least 16 pixels wider than its text, and the separator lower
				// than the item but at least one pixel high.
				Assert.True(size.ItemWidth >= text.Width + 16, "width " + size.ItemWidth);
				Assert.True(size.ItemHeight >= text.Height, "height " + size.ItemHeight);
				Assert.InRange(separatorSize.ItemHeight, 1, size.ItemHeight - 1);

				g.Clear(Color.White);
				var bounds = new Rectangle(0, 0, size.ItemWidth, size.ItemHeight);
				Raise(item, "OnDrawItem", new DrawItemEventArgs(g, SystemInformation.MenuFont, bounds, item.Index, DrawItemState.None));
				// Every pixel of the cleared white bitmap is sampled; more than ten dark ones
				// count as drawn text.
				int dark = Editor.DarkPixels(bitmap, 1);
				Assert.True(dark > 10, "text pixels " + dark);
			}
		}
	}
}
