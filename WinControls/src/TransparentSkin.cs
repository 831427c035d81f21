/*
 * Paints an eight-image frame on a transparent picture box. ImList supplies the corner and edge
 * bitmaps. OnPaint draws them after the base paint, and OnResize repaints so the edges stretch to
 * the new size. The control owns those images: replacing the list or disposing the control
 * disposes every image in the current list and empties it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WinControls
{
	public class TransparentSkin : TransparentPictureBox
	{
		public ArrayList ImList
		{
			get
			{
				return m_imList;
			}
			set
			{
				// The old list's images are disposed and that list object is cleared before the
				// new list is stored, so a caller still holding the old list gets it back empty.
				UnloadImages();
				m_imList = value;
			}
		}
		private ArrayList m_imList = null;

		public TransparentSkin():base()
		{
			TransparentBk = true;
		}
		public void UnloadImages()
		{
			if( ImList == null ) return;

			for( int i=0; i<ImList.Count; i++)
			{
				Image img = (Image) ImList[i];
				img.Dispose();
			}
			m_imList.Clear();
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				UnloadImages();
			}
			base.Dispose (disposing);
		}
		private void DrawSkin(Graphics g)
		{
			if( ImList == null ) return;

			// With fewer than eight images no frame is drawn, and entries past index 7 are
			// ignored.
			if( ImList.Count < 8 ) return;
		
			// The list order is top-left, left, bottom-left, bottom, bottom-right, right,
			// top-right, top, so index 4 is bottom-right and index 5 is right.
			Image topLeftCorner		= (Image)ImList [0];
			Image leftEdge			= (Image)ImList [1];
			Image bottomLeftCorner	= (Image)ImList [2];
			Image bottomEdge		= (Image)ImList [3];
			Image rightEdge			= (Image)ImList [5];
			Image bottomRightCorner	= (Image)ImList [4];
			Image topRightCorner	= (Image)ImList [6];
			Image topEdge			= (Image)ImList [7];
		
			// Half-pixel offset with nearest-neighbour sampling stretches the edge bitmaps without
			// blending neighbouring pixels.
			g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;

			//Draw first corner
			g.DrawImage(topLeftCorner,
				Rectangle.FromLTRB(0, 
				0,
				topLeftCorner.Width,
				topLeftCorner.Height),
				(float)0,
				(float)0,
				(float)topLeftCorner.Width,
				(float)topLeftCorner.Height,
				GraphicsUnit.Pixel);
			//draw left edge
			g.DrawImage (leftEdge,
				Rectangle.FromLTRB (0,
				topLeftCorner.Height,
				leftEdge.Width,
				Height - bottomLeftCorner.Height),
				(float) 0,
				(float) 0,
				(float) leftEdge.Width,
				(float) leftEdge.Height,
				GraphicsUnit.Pixel);
        
			g.DrawImage (bottomLeftCorner,
				Rectangle.FromLTRB (0,
				Height - bottomLeftCorner.Height,
				bottomLeftCorner.Width,
				Height),
				(float) 0,
				(float) 0,
				(float) bottomLeftCorner.Width,
				(float) bottomLeftCorner.Height,
				GraphicsUnit.Pixel);
        
			//draw bottom edge
			g.DrawImage (bottomEdge,
				Rectangle.FromLTRB (bottomLeftCorner.Width,
				Height - bottomEdge.Height,
				Width - bottomRightCorner.Width,
				Height),
				(float) 0,
				(float) 0,
				(float) bottomEdge.Width,
				(float) bottomEdge.Height,
				GraphicsUnit.Pixel);

			//draw bottom-right corner
			g.DrawImage (bottomRightCorner,
				Rectangle.FromLTRB (Width - bottomRightCorner.Width,
				Height - bottomRightCorner.Height,
				Width,
				Height),
				(float) 0,
				(float) 0,
				(float) bottomRightCorner.Width,
				(float) bottomRightCorner.Height,
				GraphicsUnit.Pixel);
        
			// Each edge stretches between its two corners: with Height 100, a top-right corner 10
			// tall and a bottom-right corner 12 tall, the right edge covers y 10 to 88.
			g.DrawImage (rightEdge,
				Rectangle.FromLTRB (Width - rightEdge.Width,
				topRightCorner.Height,
				Width,
				Height - bottomRightCorner.Height),
				(float) 0,
				(float) 0,
				(float) rightEdge.Width,
				(float) rightEdge.Height,
				GraphicsUnit.Pixel);
        
			g.DrawImage (topRightCorner,
				Rectangle.FromLTRB (Width - topRightCorner.Width,
				0,
				Width,
				topRightCorner.Height),
				(float) 0,
				(float) 0,
				(float) topRightCorner.Width,
				(float) topRightCorner.Height,
				GraphicsUnit.Pixel);
        
			g.DrawImage (topEdge,
				Rectangle.FromLTRB (topLeftCorner.Width, 
				0,
				Width - topRightCorner.Width,
				topEdge.Height),
				(float) 0,
				(float) 0,
				(float) topEdge.Width,
				(float) topEdge.Height,
				GraphicsUnit.Pixel);
		}
		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			DrawSkin(pe.Graphics);
		}
		protected override void OnResize(EventArgs e)
		{
			// The whole control is invalidated because every edge's length depends on the current
			// Width and Height.
			Invalidate();
			base.OnResize (e);
		}
	}
}
