/*
 * Holds the text, back colour, font and images for one item of an XListView. Setting Text,
 * BackColor, Font or SmallImage asks the parent list, if one is attached, to repaint itself and
 * its child controls. LargeImage and ParentXListView only store their value, so the parent must be
 * set before changes show.
 */
using System;
using System.Drawing;

namespace guiLib
{
	public class XListViewItemInfo
	{
		private String text;
		private Color backColor;
		private Image smallImage;
		private Image largeImage;
		private XListView parentXListView;
		/// <summary>
		/// Each item gets its own Arial 10 font until Font is set.
		/// </summary>
		private System.Drawing.Font font = new System.Drawing.Font("Arial", 10);


		public XListViewItemInfo() { }
		public XListViewItemInfo(String text)
		{
			this.text = text;
		}
		public XListViewItemInfo(String text, Image smallImage)
		{
			this.text = text;
			this.smallImage = smallImage;
		}

		public String Text
		{
			set
			{
				text = value;
				UpdateXListView();
			}
			get
			{
				return text;
			}
		}

		public Color BackColor
		{
			set
			{
				backColor = value;
				UpdateXListView();
			}
			get
			{
				return backColor;
			}
		}

		public System.Drawing.Font Font
		{
			set
			{
				font = value;
				UpdateXListView();
			}
			get
			{
				return font;
			}
		}

		public Image SmallImage
		{
			set
			{
				smallImage = value;
				UpdateXListView();
			}
			get
			{
				return smallImage;
			}
		}

		public Image LargeImage
		{
			set
			{
				largeImage = value;
			}
			get
			{
				return largeImage;
			}
		}

		public XListView ParentXListView
		{
			set
			{
				parentXListView = value;
			}
			get
			{
				return parentXListView;
			}
		}

		/// <summary>
		/// Invalidate(true) also invalidates the list's child controls. With no parent attached,
		/// the change is only stored.
		/// </summary>
		private void UpdateXListView()
		{
			if (ParentXListView != null)
			{
				ParentXListView.Invalidate(true);
			}
		}
	}
}
