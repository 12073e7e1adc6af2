using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace cyviza
{
	/// <summary>
	/// How far a recognised word's colour reaches: the word itself, the rest of its line, or up
	/// to and including the descriptor's close token.
	/// </summary>
	public enum DescriptorType
	{
		Word,
		ToEOL,
		ToCloseToken
	}

	/// <summary>
	/// How a word is compared with a descriptor's token.
	/// </summary>
	public enum DescriptorRecognition
	{
		WholeWord,
		StartsWith,
		Contains
	}

	/// <summary>
	/// One colour rule of a TxtBox. UseForAutoComplete is only kept; nothing reads it.
	/// </summary>
	public class HighlightDescriptor
	{
		public readonly string Token;
		public readonly string CloseToken;
		public readonly Color Color;
		public readonly Font Font;
		public readonly DescriptorType DescriptorType;
		public readonly DescriptorRecognition DescriptorRecognition;
		public readonly bool UseForAutoComplete;

		public HighlightDescriptor(string token, Color color, Font font, DescriptorType descriptorType, DescriptorRecognition descriptorRecognition, bool useForAutoComplete)
			: this(token, null, color, font, descriptorType, descriptorRecognition, useForAutoComplete)
		{
		}

		public HighlightDescriptor(string token, string closeToken, Color color, Font font, DescriptorType descriptorType, DescriptorRecognition descriptorRecognition, bool useForAutoComplete)
		{
			this.Token = token;
			this.CloseToken = closeToken;
			this.Color = color;
			this.Font = font;
			this.DescriptorType = descriptorType;
			this.DescriptorRecognition = descriptorRecognition;
			this.UseForAutoComplete = useForAutoComplete;
		}
	}

	/// <summary>
	/// A RichTextBox that colours its text by HighlightDescriptors after every change of the
	/// text. Colouring keeps the caret, the selection and the scroll position, adds no undo step
	/// and raises no TextChanged of its own.
	/// </summary>
	public class TxtBox : RichTextBox
	{
		private List<char> seperators = new List<char>();
		private List<HighlightDescriptor> highlightDescriptors = new List<HighlightDescriptor>();
		private bool caseSensitive = false;
		private bool filterAutoComplete = false;
		/// <summary>
		/// True while the box colours itself, so that nothing done then counts as an edit.
		/// </summary>
		private bool colouring = false;
		/// <summary>
		/// Mono adds every typed character to its last typing step, wherever the caret is, and
		/// undoes that step at the place where it began. typedEnd is where the next character
		/// continues that step (-1 when the last change was not a typed character); typing is
		/// true from a typed character's KeyPress to its TextChanged.
		/// </summary>
		private int typedEnd = -1;
		private bool typing = false;

		/// <summary>The characters that split the text into words.</summary>
		public List<char> Seperators
		{
			get { return this.seperators; }
		}

		/// <summary>The colour rules; for each word the first one that recognises it applies.</summary>
		public List<HighlightDescriptor> HighlightDescriptors
		{
			get { return this.highlightDescriptors; }
		}

		public bool CaseSensitive
		{
			get { return this.caseSensitive; }
			set { this.caseSensitive = value; }
		}

		/// <summary>Only kept: the box opens no autocomplete list.</summary>
		public bool FilterAutoComplete
		{
			get { return this.filterAutoComplete; }
			set { this.filterAutoComplete = value; }
		}

		/// <summary>
		/// The caret's place as the status bar shows it, "Line=L, Ch=C": L is 1 plus the number
		/// of '\n' before the caret, C the number of characters between the line's start and the
		/// caret.
		/// </summary>
		public string GetCaretLCPosition
		{
			get
			{
				string text = this.Text;
				int caret = Math.Min(this.SelectionStart, text.Length);
				int line = 1, lineStart = 0;
				for (int i = 0; i < caret; i++)
					if (text[i] == '\n')
					{
						line++;
						lineStart = i + 1;
					}
				return "Line=" + line + ", Ch=" + (caret - lineStart);
			}
		}

		/// <summary>
		/// Finds str between start and end and selects it, as RichTextBox.Find does on Windows
		/// (Mono's only returns where it is). Returns its index, or -1.
		/// </summary>
		public new int Find(string str, int start, int end, RichTextBoxFinds options)
		{
			int found = base.Find(str, start, end, options);
			if (found >= 0)
				this.Select(found, str.Length);
			return found;
		}

		/// <summary>
		/// A character typed anywhere but right after the last one starts a new undo step.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			this.typing = !e.Handled && !this.ReadOnly && e.KeyChar >= ' ';
			if (this.typing && (this.SelectionStart != this.typedEnd || this.SelectionLength > 0))
				this.ClearUndo();
		}

		/// <summary>
		/// Colours the new text before anyone hears of the change; changes made while colouring
		/// are not passed on.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			if (this.colouring)
				return;
			this.typedEnd = this.typing ? this.SelectionStart : -1;
			this.typing = false;
			this.Colour();
			base.OnTextChanged(e);
		}

		private StringComparison Comparison
		{
			get { return this.caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase; }
		}

		/// <summary>The first descriptor that recognises word, or null.</summary>
		private HighlightDescriptor Recognise(string word)
		{
			foreach (HighlightDescriptor d in this.highlightDescriptors)
			{
				if (d.DescriptorRecognition == DescriptorRecognition.WholeWord && string.Equals(word, d.Token, this.Comparison))
					return d;
				if (d.DescriptorRecognition == DescriptorRecognition.StartsWith && word.StartsWith(d.Token, this.Comparison))
					return d;
				if (d.DescriptorRecognition == DescriptorRecognition.Contains && word.IndexOf(d.Token, this.Comparison) >= 0)
					return d;
			}
			return null;
		}

		/// <summary>
		/// Gives text[start..end) the descriptor's colour and font, one line at a time: on Mono,
		/// colouring a range that spans lines can make a later SelectionColor throw.
		/// </summary>
		private void ColourRange(string text, int start, int end, HighlightDescriptor d)
		{
			while (start < end)
			{
				int stop = text.IndexOf('\n', start, end - start);
				if (stop < 0)
					stop = end;
				if (stop > start)
				{
					this.Select(start, stop - start);
					this.SelectionColor = d.Color;
					if (d.Font != null)
						this.SelectionFont = d.Font;
				}
				start = stop + 1;
			}
		}

		/// <summary>
		/// Mends Mono's pieces of formatting (the tags of each line). Deleting text across
		/// coloured pieces leaves pieces that start past the line's end, which throw when the box
		/// is drawn: those are dropped. SelectionColor leaves empty pieces behind; a line ending
		/// in one sends a click past its end to the next line: Streamline, which Mono runs when
		/// characters are deleted from a line, drops them. Elsewhere this does nothing.
		/// </summary>
		private void Tidy()
		{
			const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			FieldInfo field = typeof(TextBoxBase).GetField("document", any);
			object document = field == null ? null : field.GetValue(this);
			MethodInfo getLine = document == null ? null : document.GetType().GetMethod("GetLine", any);
			PropertyInfo count = document == null ? null : document.GetType().GetProperty("Lines", any);
			MethodInfo streamline = getLine == null ? null : getLine.ReturnType.GetMethod("Streamline", any);
			FieldInfo text = getLine == null ? null : getLine.ReturnType.GetField("text", any);
			FieldInfo tags = getLine == null ? null : getLine.ReturnType.GetField("tags", any);
			FieldInfo next = tags == null ? null : tags.FieldType.GetField("next", any);
			FieldInfo start = tags == null ? null : tags.FieldType.GetField("start", any);
			if (streamline == null || count == null || text == null || next == null || start == null)
				return;
			int lines = (int)count.GetValue(document, null);
			for (int i = 1; i <= lines; i++)
			{
				object line = getLine.Invoke(document, new object[] { i });
				int end = text.GetValue(line).ToString().Length + 1;
				for (object tag = tags.GetValue(line); tag != null; tag = next.GetValue(tag))
				{
					object after = next.GetValue(tag);
					if (after != null && (int)start.GetValue(after) > end)
						next.SetValue(tag, null);
				}
				streamline.Invoke(line, new object[] { lines });
			}
		}

		/// <summary>
		/// Recolours the whole text. Mono's Select scrolls to the caret, so the first visible
		/// character is put back at the top before the caret and the selection are restored.
		/// </summary>
		private void Colour()
		{
			string text = this.Text;
			if (text.Length == 0 || this.colouring)
				return;
			this.colouring = true;
			try
			{
				int selectionStart = this.SelectionStart, selectionLength = this.SelectionLength;
				int top = this.GetCharIndexFromPosition(new Point(1, 1));
				int topY = this.GetPositionFromCharIndex(top).Y;
				bool fonts = false;
				foreach (HighlightDescriptor d in this.highlightDescriptors)
					fonts |= d.Font != null;
				this.Tidy();
				this.Select(0, text.Length);
				this.SelectionColor = this.ForeColor;
				if (fonts)
					this.SelectionFont = this.Font;
				int i = 0;
				while (i < text.Length)
				{
					if (this.seperators.Contains(text[i]))
					{
						i++;
						continue;
					}
					int end = i;
					while (end < text.Length && !this.seperators.Contains(text[end]))
						end++;
					string word = text.Substring(i, end - i);
					HighlightDescriptor d = this.Recognise(word);
					if (d != null && d.DescriptorType == DescriptorType.ToEOL)
					{
						end = text.IndexOf('\n', i);
						if (end < 0)
							end = text.Length;
					}
					else if (d != null && d.DescriptorType == DescriptorType.ToCloseToken)
					{
						int after = i + word.IndexOf(d.Token, this.Comparison) + d.Token.Length;
						int close = string.IsNullOrEmpty(d.CloseToken) ? -1 : text.IndexOf(d.CloseToken, after, this.Comparison);
						end = close < 0 ? text.Length : close + d.CloseToken.Length;
					}
					if (d != null)
						this.ColourRange(text, i, end, d);
					i = Math.Max(end, i + 1);
				}
				if (this.GetPositionFromCharIndex(top).Y != topY)
				{
					this.Select(text.Length, 0);
					this.Select(top, 0);
				}
				this.Tidy();
				this.Select(selectionStart, selectionLength);
			}
			finally
			{
				this.colouring = false;
			}
		}
	}
}
