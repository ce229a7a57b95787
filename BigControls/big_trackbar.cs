using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BigControls
{
	/// <summary>
	/// Summary description for trackbar.
	/// </summary>
	public class big_trackbar : System.Windows.Forms.Control
	{
		private System.ComponentModel.IContainer components;
		private Color bound_color = Color.Red;
		private int bound_pen_width = 5;
		private Pen bound_pen;
		private Color bars_color = Color.Blue;
		private int bars_pen_width = 1;
		private Pen bars_pen;
		private int bars_height = 50;
		private Color thumb_color = Color.Red;
		private int thumb_height = 40;
		SolidBrush thumb_brush;
		Rectangle thumb_rect;
		int cur_value;
		int max_value = 10;
		int min_value = 0;
		int num_pos = 11;
		int availab_sp_px;
		int offset_px = 1;
		int centre_px; // what update_pos_sp last added to offset_px to centre the cells
		int pos_width;
		Point pm = new Point(0,0);
		Bitmap			m_bmpOffscreen; //for double buffering

		public big_trackbar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.Size = new Size(100, 50);
			
			bound_pen = new Pen(bound_color, bound_pen_width);
			bars_pen = new Pen(bars_color, bars_pen_width);
			thumb_brush = new SolidBrush(thumb_color);
			// num_pos must be set before update_pos_sp, which divides by it.
			num_pos = (max_value - min_value) + 1;
			update_pos_sp();
			update_thumb();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				if (m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
				bound_pen.Dispose();
				bars_pen.Dispose();
				thumb_brush.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		public Color BoundaryColor
		{
			get { return bound_color; }
			set
			{
				bound_color = value;
				bound_pen.Dispose();
				bound_pen = new Pen(bound_color, bound_pen_width);
				Invalidate();
			}
		}
	
		public int BoundaryWidth
		{
			get { return bound_pen_width; }
			set
			{
				bound_pen_width = value;
				bound_pen.Dispose();
				bound_pen = new Pen(bound_color, bound_pen_width);
				update_pos_sp();
				Invalidate();
			}
		}
		
		public Color BarsColor
		{
			get { return bars_color; }
			set
			{
				bars_color = value;
				bars_pen.Dispose();
				bars_pen = new Pen(bars_color, bars_pen_width);
				Invalidate();
			}
		}
	
		public int BarsWidth
		{
			get { return bars_pen_width; }
			set
			{
				bars_pen_width = value;
				bars_pen.Dispose();
				bars_pen = new Pen(bars_color, bars_pen_width);
				Invalidate();
			}
		}
	
		public int BarsHeight
		{
			get { return bars_height; }
			set
			{
				if (value > this.ClientRectangle.Height)
				{
					bars_height = this.ClientRectangle.Height;
				}
				else
				{
					bars_height = value;
				}
				Invalidate();
			}
		}
		
		public Color ThumbColor
		{
			get { return thumb_color; }
			set
			{
				thumb_color = value;
				thumb_brush.Dispose();
				thumb_brush = new SolidBrush(thumb_color);
				Invalidate();
			}
		}
	
		public int ThumbHeight
		{
			get { return thumb_height; }
			set
			{
				if (value > this.ClientRectangle.Height)
				{
					thumb_height = this.ClientRectangle.Height;
				}
				else
				{
					thumb_height = value;
				}
				update_thumb();
				Invalidate();
			}
		}
		
		public int OffsetPx
		{
			get { return offset_px; }
			set
			{
				offset_px = value;
				centre_px = 0;
				update_pos_sp();
				update_thumb();
				Invalidate();
			}
		}
		private void update_thumb()
		{
			int startx = bound_pen_width + offset_px;
			// The thumb is centred vertically.
			int starty = (this.Size.Height - thumb_height) / 2;
			// The thumb fills up to the middle of the current value's cell. Example: value 5 with
			// 8 px cells gives width 5*8 + 4 = 44.
			thumb_rect = new Rectangle(startx, starty, (cur_value - min_value) * pos_width + (pos_width / 2), thumb_height);
		}

		private void update_thumb(int end_ptx)
		{
			int startx = bound_pen_width + offset_px;
			int starty = (this.Size.Height - thumb_height) / 2;
			thumb_rect = new Rectangle(startx, starty, end_ptx - offset_px , thumb_height);
		}

		private EventHandler ValueChangedEvent;
		public int Value
		{
			get { return cur_value; }
			set
			{
				if (value > max_value)
				{
					cur_value = max_value;
				}
				else if (value < min_value)
				{
					cur_value = min_value;
				}
				else
				{
					cur_value = value;
				}
				// Raised on every assignment, even when the clamped value is unchanged.
				if (ValueChangedEvent != null) ValueChangedEvent(this, new System.EventArgs());
				update_thumb();
				Invalidate();
			}
		}
	
		public int MaxValue
		{
			get { return max_value; }
			set
			{
				// Max is kept above min so there are at least two positions. num_pos must be
				// updated before update_pos_sp, which divides by it.
				if (value <= min_value)
				{
					max_value = min_value + 1;
				}
				else
				{
					max_value = value;
				}
				if (cur_value > max_value)
				{
					cur_value = max_value;
				}
				num_pos = (max_value - min_value) + 1;
				update_pos_sp();
				Invalidate();
			}
		}
		
		public int MinValue
		{
			get { return min_value; }
			set
			{
				if (value >= max_value)
				{
					min_value = max_value - 1;
				}
				else
				{
					min_value = value;
				}
				if (cur_value < min_value)
				{
					cur_value = min_value;
				}
				num_pos = (max_value - min_value) + 1;
				update_pos_sp();
				Invalidate();
			}
		}
	
		public event EventHandler ValueChanged
		{
			// The add and remove accessors lock on the instance.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add  { ValueChangedEvent += value; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove { ValueChangedEvent -= value; }
		}

		public Point PM
		{
			get { return pm; }
		}
	
		protected override void OnPaint(PaintEventArgs e)
		{
			
			// OnResize disposes the bitmap, so a new one is made at the current client size.
			if(m_bmpOffscreen == null) //either first paint or user resized windows
			     m_bmpOffscreen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
			Graphics offScreenGraph = Graphics.FromImage(m_bmpOffscreen);

			//This clears the previous fill area
			offScreenGraph.Clear(BackColor);
			int starty = (this.Size.Height - bars_height) / 2;
			offScreenGraph.DrawRectangle(bound_pen, ClientRectangle);
			if (Enabled)
			{
				offScreenGraph.FillRectangle(thumb_brush, thumb_rect);
			}
			// The loop runs over cell indices, not over values.
			for (int i = 0; i <= (max_value - min_value - 1); i++)
			{
				// Tick i+1 sits on the right edge of cell i, so max-min ticks divide the num_pos
				// cells.
				offScreenGraph.DrawLine(bars_pen, (pos_width) * (i + 1) + bound_pen_width + offset_px, starty, (pos_width) * (i + 1) + bound_pen_width + offset_px, starty + bars_height);
			}
			offScreenGraph.Dispose();
			//transfer bitmap to gdi
        	e.Graphics.DrawImage(m_bmpOffscreen ,0,0);

			base.OnPaint(e);
		}

		/// <summary>
		/// Left empty because OnPaint clears and fills the whole area offscreen.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// do nothing
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A plain click sets the value the same way a drag does.
			OnMouseMove(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// Only a pressed button (a finger on the screen) moves the thumb, not a hovering pointer.
			if (e.Button == MouseButtons.None) return;
			int x1 = e.X;

			// Example: 88 px for range 0..10 gives 11/88 = 0.125 positions per pixel, so x = 46
			// with a left edge of 6 selects 40 * 0.125 = 5.
			float positions_per_px = ((float)(max_value - min_value) + 1) / availab_sp_px;
			this.Value = (int)((x1 - (bound_pen_width + offset_px)) * positions_per_px + min_value);

			if (x1 > (availab_sp_px + bound_pen_width + offset_px))
			{
				x1 = availab_sp_px;
			}
			else if (x1 < thumb_rect.X)
            {
				x1 = thumb_rect.X;
			}

			update_thumb(x1);
			if (ValueChangedEvent != null) ValueChangedEvent(this, new System.EventArgs());
			this.Focus();
			Invalidate();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (m_bmpOffscreen != null)
			{
				m_bmpOffscreen.Dispose();
				m_bmpOffscreen = null;
			}
			update_pos_sp();
			update_thumb();
		}

		/// <summary>
		/// Usable width is the control width minus both borders and both offsets, split into
		/// num_pos equal cells. Leftover pixels over 1 are halved into OffsetPx, whose setter calls
		/// this method again. Example: width 105, border 5, offset 1 gives 93 px, cell 8, leftover
		/// 5, so the offset becomes 3, leaving 89 px with leftover 1. What the last call added is
		/// taken back first, so the same size always gives the same cells.
		/// </summary>
		protected void update_pos_sp()
		{
			offset_px -= centre_px;
			centre_px = 0;
			availab_sp_px = this.Size.Width - 2 * bound_pen_width - 2 * offset_px;
			pos_width = availab_sp_px / num_pos;
			int leftover_px = (availab_sp_px - pos_width * num_pos);
			if (leftover_px > 1)
			{
				this.OffsetPx += leftover_px / 2;
				centre_px = leftover_px / 2;
			}
		}
	}
}
