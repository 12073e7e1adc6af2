using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ose
{
	/// <summary>
	/// Gives owner-drawn menu items an image from ImageList and has MenuPainter measure and
	/// draw them.
	/// </summary>
	public class MenuEx : System.ComponentModel.Component
	{
		private Hashtable indexes = new Hashtable();
		private ImageList imageList;
		private VisualStudioMenuPainter menuPainter;

		public MenuEx(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>The images that SetImageIndex indexes into.</summary>
		public ImageList ImageList
		{
			get { return this.imageList; }
			set { this.imageList = value; }
		}

		/// <summary>Measures and draws every item given to SetImageIndex.</summary>
		public VisualStudioMenuPainter MenuPainter
		{
			get { return this.menuPainter; }
			set { this.menuPainter = value; }
		}

		/// <summary>
		/// Keeps the item's image index (-1 for none) and handles its MeasureItem and DrawItem.
		/// The item's text, children and OwnerDraw may still be set after this call.
		/// </summary>
		public void SetImageIndex(MenuItem item, int index)
		{
			if (!this.indexes.Contains(item))
			{
				item.MeasureItem += new MeasureItemEventHandler(this.item_MeasureItem);
				item.DrawItem += new DrawItemEventHandler(this.item_DrawItem);
			}
			this.indexes[item] = index;
		}

		private Image GetImage(MenuItem item)
		{
			int index = (int)this.indexes[item];
			if (this.imageList == null || index < 0 || index >= this.imageList.Images.Count)
				return null;
			return this.imageList.Images[index];
		}

		private void item_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			if (this.menuPainter != null)
				this.menuPainter.MeasureItem((MenuItem)sender, e);
		}

		private void item_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (this.menuPainter != null)
				this.menuPainter.DrawItem((MenuItem)sender, e, this.GetImage((MenuItem)sender));
		}
	}

	/// <summary>
	/// Measures and draws one menu item in the flat look of Visual Studio's menus: a menu bar
	/// item is its text alone, a drop-down item has a grey band on the left for its image or
	/// check mark, then its text and its shortcut key.
	/// </summary>
	public class VisualStudioMenuPainter : System.ComponentModel.Component
	{
		private const int BandWidth = 24;
		private const int TextGap = 8;
		private const int ShortcutGap = 24;
		private const int RightMargin = 16;

		public VisualStudioMenuPainter(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>Sets the item's width and height in e.</summary>
		public void MeasureItem(MenuItem item, MeasureItemEventArgs e)
		{
			Font font = SystemInformation.MenuFont;
			using (StringFormat format = TextFormat(true))
			{
				Size text = Size.Ceiling(e.Graphics.MeasureString(item.Text, font, PointF.Empty, format));
				if (IsMenuBar(item))
				{
					e.ItemWidth = text.Width + 10;
					e.ItemHeight = Math.Max(SystemInformation.MenuHeight, text.Height + 4);
				}
				else if (item.Text == "-")
				{
					e.ItemWidth = BandWidth + 2 * TextGap;
					e.ItemHeight = 3;
				}
				else
				{
					e.ItemWidth = BandWidth + TextGap + text.Width + RightMargin;
					string shortcut = ShortcutText(item);
					if (shortcut.Length > 0)
						e.ItemWidth += ShortcutGap + Size.Ceiling(e.Graphics.MeasureString(shortcut, font)).Width;
					e.ItemHeight = Math.Max(BandWidth - 2, text.Height + 6);
				}
			}
		}

		/// <summary>Draws the item in e.Bounds, with image (or null) in the band on the left.</summary>
		public void DrawItem(MenuItem item, DrawItemEventArgs e, Image image)
		{
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			Font font = e.Font != null ? e.Font : SystemInformation.MenuFont;
			bool selected = (e.State & DrawItemState.Selected) != 0;
			bool hot = (e.State & DrawItemState.HotLight) != 0;
			bool disabled = (e.State & (DrawItemState.Disabled | DrawItemState.Grayed)) != 0 || !item.Enabled;
			bool isChecked = (e.State & DrawItemState.Checked) != 0 || item.Checked;
			bool accelerator = (e.State & DrawItemState.NoAccelerator) == 0;
			Color textColor = disabled ? SystemColors.GrayText : SystemColors.MenuText;

			using (StringFormat format = TextFormat(accelerator))
			using (Brush textBrush = new SolidBrush(textColor))
			{
				format.LineAlignment = StringAlignment.Center;
				if (IsMenuBar(item))
				{
					g.FillRectangle(SystemBrushes.Menu, r);
					Rectangle frame = new Rectangle(r.X, r.Y + 1, r.Width - 1, r.Height - 3);
					if (selected)
					{
						g.FillRectangle(SystemBrushes.ControlLight, frame);
						g.DrawRectangle(SystemPens.ControlDark, frame);
					}
					else if (hot)
					{
						using (Brush b = new SolidBrush(HighlightBack()))
							g.FillRectangle(b, frame);
						g.DrawRectangle(SystemPens.Highlight, frame);
					}
					format.Alignment = StringAlignment.Center;
					g.DrawString(item.Text, font, textBrush, r, format);
					return;
				}

				Rectangle band = new Rectangle(r.X, r.Y, BandWidth, r.Height);
				g.FillRectangle(SystemBrushes.Window, r);
				g.FillRectangle(SystemBrushes.Control, band);
				if (item.Text == "-")
				{
					int y = r.Y + r.Height / 2;
					g.DrawLine(SystemPens.ControlDark, band.Right + TextGap, y, r.Right - 1, y);
					return;
				}
				if (selected && !disabled)
				{
					Rectangle frame = new Rectangle(r.X + 1, r.Y, r.Width - 3, r.Height - 1);
					using (Brush b = new SolidBrush(HighlightBack()))
						g.FillRectangle(b, frame);
					g.DrawRectangle(SystemPens.Highlight, frame);
				}

				Rectangle box = new Rectangle(r.X + (BandWidth - 20) / 2, r.Y + (r.Height - 20) / 2, 20, 20);
				if (isChecked)
				{
					using (Brush b = new SolidBrush(HighlightBack()))
						g.FillRectangle(b, box);
					g.DrawRectangle(SystemPens.Highlight, box);
					DrawCheck(g, box, textColor);
				}
				else if (image != null)
				{
					Point at = new Point(box.X + 2, box.Y + 2);
					if (disabled)
						ControlPaint.DrawImageDisabled(g, image, at.X, at.Y, SystemColors.Control);
					else
						g.DrawImage(image, at.X, at.Y, 16, 16);
				}

				Rectangle text = new Rectangle(band.Right + TextGap, r.Y, r.Right - band.Right - TextGap - RightMargin, r.Height);
				g.DrawString(item.Text, font, textBrush, text, format);
				string shortcut = ShortcutText(item);
				if (shortcut.Length > 0)
				{
					format.Alignment = StringAlignment.Far;
					g.DrawString(shortcut, font, textBrush, text, format);
				}
			}
		}

		/// <summary>True for an item of the menu bar, false for one of a drop-down or context menu.</summary>
		private static bool IsMenuBar(MenuItem item)
		{
			return item.Parent is MainMenu;
		}

		/// <summary>The shortcut as the menu shows it, e.g. "Ctrl+F", or "" for none.</summary>
		private static string ShortcutText(MenuItem item)
		{
			if (item.Shortcut == Shortcut.None || !item.ShowShortcut)
				return "";
			Keys keys = (Keys)item.Shortcut;
			string text = "";
			if ((keys & Keys.Control) != 0) text += "Ctrl+";
			if ((keys & Keys.Shift) != 0) text += "Shift+";
			if ((keys & Keys.Alt) != 0) text += "Alt+";
			return text + (keys & Keys.KeyCode).ToString();
		}

		private static StringFormat TextFormat(bool accelerator)
		{
			StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
			format.HotkeyPrefix = accelerator ? HotkeyPrefix.Show : HotkeyPrefix.Hide;
			return format;
		}

		/// <summary>The pale highlight behind a selected item: a third of Highlight on Window.</summary>
		private static Color HighlightBack()
		{
			Color h = SystemColors.Highlight, w = SystemColors.Window;
			return Color.FromArgb((h.R + 2 * w.R) / 3, (h.G + 2 * w.G) / 3, (h.B + 2 * w.B) / 3);
		}

		private static void DrawCheck(Graphics g, Rectangle box, Color color)
		{
			int x = box.X + 6, y = box.Y + 10;
			using (Pen pen = new Pen(color, 2))
				g.DrawLines(pen, new Point[] { new Point(x, y - 1), new Point(x + 3, y + 2), new Point(x + 9, y - 4) });
		}
	}
}
