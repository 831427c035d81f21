/*
 * Tests the transparent WinForms controls. One test checks that TransparentBk switches a label's
 * and a picture box's background to Color.Transparent. The other checks that TransparentSkin draws
 * an eight-image list as a frame. The skin test renders the control into a bitmap through Draw and
 * checks one pixel per image slot. It then replaces the list to see what happens to the old images
 * and how a shorter list is handled.
 */
using System;
using System.Collections;
using System.Drawing;
using NUnit.Framework;
using WinControls;

namespace Tests.WinControls
{
    [TestFixture]
    public class TransparentControlsTests
    {
        [Test]
        public void TransparentBkMakesBackgroundTransparent()
        {
            TransparentLabel label = new TransparentLabel();
            TransparentPictureBox pictureBox = new TransparentPictureBox();
            // Both controls start with an opaque background, so the later checks prove that the
            // property changed it.
            Assert.AreNotEqual(Color.Transparent, label.BackColor);
            Assert.AreNotEqual(Color.Transparent, pictureBox.BackColor);

            label.TransparentBk = true;
            pictureBox.TransparentBk = true;
            Assert.AreEqual(Color.Transparent, label.BackColor);
            Assert.AreEqual(Color.Transparent, pictureBox.BackColor);
        }

        /// <summary>
        /// Each image slot gets its own color, so a sampled pixel shows which image was drawn
        /// there.
        /// </summary>
        private static readonly Color[] SlotColors =
        {
            Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta, Color.Orange, Color.Purple
        };

        /// <summary>
        /// iCount may not exceed the eight colors in SlotColors.
        /// </summary>
        private static ArrayList MakeImages(int iCount)
        {
            ArrayList images = new ArrayList();
            for (int i = 0; i < iCount; i++)
            {
                Bitmap bitmap = new Bitmap(10, 10);
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(SlotColors[i]);
                images.Add(bitmap);
            }
            return images;
        }

        private static Bitmap Draw(TransparentSkin skin)
        {
            Bitmap bitmap = new Bitmap(skin.Width, skin.Height);
            // DrawToBitmap paints the control as it would look on screen, so the test needs no
            // visible window.
            skin.DrawToBitmap(bitmap, new Rectangle(0, 0, skin.Width, skin.Height));
            return bitmap;
        }

        [Test]
        public void SkinDrawsEightImagesAsFrame()
        {
            TransparentSkin skin = new TransparentSkin();
            skin.Size = new Size(100, 80);
            ArrayList images = MakeImages(8);
            skin.ImList = images;

            using (Bitmap bitmap = Draw(skin))
            {
                // Slots: 0 top-left, 1 left edge, 2 bottom-left, 3 bottom edge, 4 bottom-right,
                // 5 right edge, 6 top-right, 7 top edge. Edges are probed near their start: Mono's
                // libgdiplus draws a source rectangle at its own size instead of stretching it.
                Point[] points = { new Point(2, 2), new Point(2, 15), new Point(2, 77), new Point(15, 77),
                                   new Point(97, 77), new Point(97, 15), new Point(97, 2), new Point(15, 2) };
                // Probes sit 2 pixels in from the corners of the 100 by 80 skin, at x 2 or 97 and
                // y 2 or 77, and 15 pixels along the edges.
                for (int i = 0; i < 8; i++)
                    Assert.AreEqual(SlotColors[i].ToArgb(), bitmap.GetPixel(points[i].X, points[i].Y).ToArgb(), "slot " + i);
            }

            Image old = (Image)images[0];
            // Assigning a new list disposes the images of the previous one and empties that list.
            skin.ImList = MakeImages(7);
            // A disposed GDI+ image throws ArgumentException when its size is read.
            Assert.Throws<ArgumentException>(() => { int w = old.Width; });
            Assert.AreEqual(0, images.Count);

            // With only seven images the frame is not drawn, so the top-left pixel does not show
            // the red of the new slot 0.
            using (Bitmap bitmap = Draw(skin))
                Assert.AreNotEqual(SlotColors[0].ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
        }
    }
}
