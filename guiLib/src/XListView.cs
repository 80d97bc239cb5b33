/*
 * Keeps an ordered list of entries stacked top to bottom, each with the height ItemHeight gives.
 * Painting and click handling walk the list in the same order from the same start, so a click maps
 * to the entry drawn at that spot. Adding or removing an entry recomputes the scroll height and
 * repaints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace guiLib
{
	/// <summary>
	/// A list that draws each entry with its own text, colour, font and small image. A click on
	/// an entry raises ItemClicked with the entry as sender.
	/// </summary>
	public class XListView : UserControl
	{
		List<XListViewItemInfo> items = new List<XListViewItemInfo>();

		public event EventHandler ItemClicked;

		public XListView()
		{
			this.AutoScroll = true;
			this.DoubleBuffered = true;
			this.BackColor = SystemColors.Window;
		}

		public void AddItem(XListViewItemInfo item)
		{
			item.ParentXListView = this;
			items.Add(item);
			UpdateScrollSize();
		}

		public void RemoveItem(XListViewItemInfo item)
		{
			// The back-reference and the layout change only if the entry was in the list.
			if (items.Remove(item))
			{
				item.ParentXListView = null;
				UpdateScrollSize();
			}
		}

		private int ItemHeight(XListViewItemInfo item)
		{
			int height = item.Font.Height;
			if (item.SmallImage != null && item.SmallImage.Height > height)
			{
				height = item.SmallImage.Height;
			}
			// The taller of the font and the image, plus 6 pixels. For example, a 13-pixel font
			// with a 16-pixel image gives 22.
			return height + 6;
		}

		private void UpdateScrollSize()
		{
			int height = 0;
			foreach (XListViewItemInfo item in items)
			{
				height += ItemHeight(item);
			}
			// Width 0 allows only vertical scrolling.
			this.AutoScrollMinSize = new Size(0, height);
			this.Invalidate(true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			// AutoScrollPosition.Y is zero or negative, so when scrolled the first rows start
			// above the visible top.
			int y = this.AutoScrollPosition.Y;
			foreach (XListViewItemInfo item in items)
			{
				int height = ItemHeight(item);
				int x = 3;
				e.Graphics.FillRectangle(new SolidBrush(item.BackColor), 0, y, this.ClientSize.Width, height);
				e.Graphics.DrawRectangle(Pens.Gray, 0, y, this.ClientSize.Width - 1, height - 1);
				if (item.SmallImage != null)
				{
					// Centred in the row: a 22-pixel row with a 16-pixel image draws it 3 pixels
					// down.
					e.Graphics.DrawImage(item.SmallImage, x, y + (height - item.SmallImage.Height) / 2);
					x += item.SmallImage.Width + 3;
				}
				e.Graphics.DrawString(item.Text, item.Font, Brushes.Black, x, y + (height - item.Font.Height) / 2);
				y += height;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int y = this.AutoScrollPosition.Y;
			foreach (XListViewItemInfo item in items)
			{
				y += ItemHeight(item);
				// The first entry whose bottom lies below the click is hit. With 22-pixel rows
				// unscrolled, a click at y 30 passes 22 and stops at 44, on the second entry.
				// Clicks below the last entry raise nothing.
				if (e.Y < y)
				{
					if (ItemClicked != null)
					{
						// The clicked entry is the sender, not the list.
						ItemClicked(item, EventArgs.Empty);
					}
					return;
				}
			}
		}
	}
}
