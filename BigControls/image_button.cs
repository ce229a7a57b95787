using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

namespace BigControls
{
	public class image_button : System.Windows.Forms.Control
	{
		private System.Drawing.Image image;
		private bool bPushed;
		private System.Drawing.Bitmap m_bmpOffscreen;
		private int value;
		/// <summary>
		/// a delegate used to execute functions
		/// </summary>
		/// <param name="value">used to pass in a value from the controller</param>
		public delegate void func_ref(int value);
		public image_button.func_ref ex_func;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// used to run a function
		/// </summary>
		/// <remarks>
		/// used for back up call backs
		/// </remarks>
		/// <param name="fr">a reference to a function that uses the func_ref format</param>
		public void execute_func(func_ref fr)
		{
			// A null callback is ignored. Otherwise it receives the current Value.
			if (fr != null)
			{
				fr(value);
			}
		}

		public image_button()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			bPushed = false;
			this.Size = new Size(20, 20);
		}

		public bool BPushed
		{
			get{return bPushed;}
			set
			{
				this.bPushed = value;
				this.Invalidate();
			}
		}
		/// <summary>
		/// the image to draw on the button
		/// </summary>
		public Image Image
		{
			get{return image;}
			set{image = value; Invalidate();}
		}
		/// <summary>
		/// a getter and setter for TextColor
		/// </summary>
		public Color TextColor
		{
			get
			{
				return text_color;
			}
			set
			{
				text_color = value;
				text_brush.Dispose();
				text_brush = new SolidBrush(text_color);
				Invalidate();
			}
		}

		/// <summary>
		/// a getter and setter routine for the button value
		/// </summary>
		/// <returns>returns the button value</returns>
		/// <remarks>used to correspond a button to another control</remarks>
		public int Value
		{
			get
			{
				return value;
			}
			set
			{
				this.value = value;
			}
		}

		private string disp_text = "";
		/// <summary>
		/// button text
		/// </summary>
		public string DisplayText
		{
			get
			{
				return disp_text;
			}
			set
			{
				disp_text = value;
				this.Invalidate();
			}
		}
		private Color text_color = Color.Black;
		private Brush text_brush = new SolidBrush(Color.Black);
		protected override void OnPaint(PaintEventArgs e)
		{
			// Made at the client size of the first paint, and again whenever that size changes.
			if (m_bmpOffscreen == null || m_bmpOffscreen.Size != this.ClientSize)
			{
				if (m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
				m_bmpOffscreen = new System.Drawing.Bitmap(this.ClientSize.Width, this.ClientSize.Height);
			}

			Graphics g = Graphics.FromImage(m_bmpOffscreen);
			
			g.Clear(this.BackColor);

			Rectangle draw_rect;
			Brush brush;
			if (!bPushed)
				brush = new SolidBrush(this.Parent.BackColor);
			else
				brush = new SolidBrush(Color.LightGray);
			g.FillRectangle(brush, this.ClientRectangle);
			brush.Dispose();

			int xpos, ypos;
			if (image != null)
			{
				// Centres the image. A 20-wide control with a 16-wide image gives xpos 2, or 3
				// when pushed.
				xpos = (this.Width-image.Width)/2;
				ypos = (this.Height-image.Height)/2;
				if (!bPushed)
					draw_rect = new Rectangle(xpos, ypos, image.Width, image.Height);
				else
					draw_rect = new Rectangle(xpos+1, ypos+1, image.Width, image.Height);

				ImageAttributes attribs = new ImageAttributes();
				// The same colour is given as low and high key, so only pixels exactly matching
				// the image's top-left pixel become transparent.
				attribs.SetColorKey(BackgroundImageColor(image), BackgroundImageColor(image));
				g.DrawImage(image, draw_rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attribs);
			}

			// Drawn after the image so text sits on top, centred on both axes.
			if (this.DisplayText != "")
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(this.DisplayText, this.Font, text_brush, this.ClientRectangle, sf);
			}

			if (bPushed)
			{
				Rectangle bound = this.ClientRectangle;
				// DrawRectangle covers Width+1 pixels, so shrinking by one keeps the right and
				// bottom edges inside. At 20x20 the border spans pixels 0 to 19.
				bound.Width--;
				bound.Height--;
				g.DrawRectangle(Pens.Black, bound);
			}
			g.Dispose();

			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);

			base.OnPaint(e);
		}

		/// <summary>
		/// Left empty because OnPaint fills the whole client area from the offscreen bitmap, so
		/// erasing first would only add flicker.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Any mouse button toggles the state. No callback runs here.
			if (bPushed)
				bPushed = false;
			else
				bPushed = true;
			Invalidate();
		}

		private Color BackgroundImageColor(Image image)
		{
			using (Bitmap bmp = new Bitmap(image))
				return bmp.GetPixel(0, 0);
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}

}
