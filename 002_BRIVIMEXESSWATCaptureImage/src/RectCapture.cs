/*
 * A borderless, half-transparent frame that the user drags and resizes to mark the capture area.
 * Its background colour equals its TransparencyKey, so only the panels show. pnl5 moves the form,
 * and each corner handler runs the two edge handlers it touches. A left-button press records the
 * pointer position inside the panel, and later moves apply the offset from that point.
 */
namespace BRIVIMEX.ES.SWAT.CaptureImage
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class RectCapture : Form
    {
        bool isDraggable;
        Point posDragStart;
        /// <summary>
        /// Minimum width and minimum height that the edge handlers keep.
        /// </summary>
        int miSize = 32;
        int miSizeh = 47;

        public RectCapture()
        {
            InitializeComponent();
        }

        #region Common
        private void pnls_MouseDown(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            isDraggable = (e.Button == MouseButtons.Left);

            if (!isDraggable) return;
            posDragStart.X = e.X;
            posDragStart.Y = e.Y;
        }

        private void pnls_MouseEnter(object sender, EventArgs e)
        {
            if (DesignMode) return;

            isDraggable = false;
        }

        /// <summary>
        /// Entering, leaving or releasing a panel ends the drag, so a pointer that leaves the panel
        /// stops it.
        /// </summary>
        private void pnls_MouseLeave(object sender, EventArgs e)
        {
            if (DesignMode) return;

            isDraggable = false;
        }

        private void pnls_MouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            isDraggable = false;
        }
        #endregion

        #region Corners
        private void pnl7_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if (!isDraggable) return;

            pnl8_MouseMove(null, e);
            pnl4_MouseMove(null, e);
        }

        private void pnl9_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if (!isDraggable) return;

            pnl8_MouseMove(null, e);
            pnl6_MouseMove(null, e);
        }

        private void pnl1_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if (!isDraggable) return;

            pnl2_MouseMove(null, e);
            pnl4_MouseMove(null, e);
        }

        private void pnl3_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if (!isDraggable) return;

            pnl2_MouseMove(null, e);
            pnl6_MouseMove(null, e);
        }
        #endregion

        #region Lines
        private void pnl5_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if (!isDraggable) return;
            // The move is applied only if the new Left and Top stay at 0 or more. For example,
            // Left 100 with a press at X 10 and the pointer now at X 25 gives Left 115.
            if ((Left + e.X - posDragStart.X >= 0) && (Top + e.Y - posDragStart.Y >= 0))
            {
                Left += e.X - posDragStart.X;
                Top += e.Y - posDragStart.Y;
            }
        }

        /// <summary>
        /// Top edge: Top moves by the offset and Height changes by the opposite amount, so the
        /// bottom stays put. Top 100, Height 200 and offset -20 give Top 80, Height 220.
        /// </summary>
        private void pnl8_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if ((isDraggable) && (e.Y < Height - miSizeh))
            {
                Top += e.Y - posDragStart.Y;
                Height -= e.Y - posDragStart.Y;
            }
        }

        private void pnl4_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if ((isDraggable) && (e.X < Width - miSize))
            {
                Left += e.X - posDragStart.X;
                Width -= e.X - posDragStart.X;
            }
        }

        /// <summary>
        /// The right and bottom edges change only the size, and only while the result stays above
        /// the minimum.
        /// </summary>
        private void pnl6_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if ((isDraggable) && Width + e.X - posDragStart.X > miSize)
            {
                Width += e.X - posDragStart.X;                
            }
        }

        private void pnl2_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode) return;

            if ((isDraggable) && Height + e.Y - posDragStart.Y > miSizeh)
            {
                Height += e.Y - posDragStart.Y;                
            }
        }
        #endregion

        /// <summary>
        /// The path's default alternate fill mode cuts the second rectangle out of the window
        /// region. That rectangle lies under pnl5 and is as tall as pnl4's extra height.
        /// </summary>
        private void RectCapture_Resize(object sender, EventArgs e)
        {
            SetBounds(Left, Top, Width, Height, BoundsSpecified.Size);

            GraphicsPath objPath = new GraphicsPath();
            objPath.AddRectangle(new Rectangle(0, 0, Width, Height));

            if(pnl4.Height - pnl5.Height > 0)
            {
                objPath.AddRectangle(new Rectangle(pnl5.Left, pnl5.Top + pnl5.Height, pnl5.Width, pnl4.Height - pnl5.Height));
            }

            Region = new Region(objPath);
        }
    }
}
