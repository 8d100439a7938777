/*
 * Holds one node of a value tree: three texts, three numbers, an image index and child nodes added
 * through AddItem. Each node owns its own ImageList, which AddImage fills and ImagesSize reads or
 * sets.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Design;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class TreeValues
	{
		private ImageList images;

		public string Text1 = "";
		public string Text2 = "";
		public string Text3 = "";
		public int Number1 = 0;
		public int Number2 = 0;
		public int Number3 = 0;
		public int ImgIndex = 0;

		/// <summary>
		/// Stays null until the first AddItem, so a node with no children has no list.
		/// </summary>
		public List<TreeValues> Items;

		///<summary>Constructs a value to tree</summary>
		///<param name="T1">Text 1</param>
		///<param name="T2">Text 2</param>
		///<param name="N1">Number 1</param>
		///<param name="ImgIx">Image Index</param>
		public TreeValues(string T1, string T2, int N1, int ImgIx) : base()
		{
			Text1 = T1;
			Text2 = T2;
			Number1 = N1;
			ImgIndex = ImgIx;
			images = new ImageList();
		}

		public TreeValues() : base()
		{
			images = new ImageList();
		}

		public Size ImagesSize
		{
			get  {return images.ImageSize;}
			set  {images.ImageSize = value;}
		}

		public void AddImage(Image Img)
		{
			images.Images.Add(Img);
		}

		public void AddItem(TreeValues Tm)
		{
			if (Items == null)
				Items = new List<TreeValues>();
			Items.Add(Tm);
		}

	}
}
