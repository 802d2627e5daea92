/*
 * Draws a button from up to four images, picking by state in the order disabled, checked, hovered,
 * normal, and falling back to BackgroundImage when a state image is missing. Mouse handlers set
 * Checked, whose setter raises CheckedChanged and repaints only on a real change. Text is drawn
 * over the image, shrunk by GetFontSize when it does not fit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace MapViewer
{
	public class PictureButton : Control
	{
		private Image backgroundImage = null;
		private Image overImage = null;
		private Image downImage = null;
		private Image disableImage = null;

		private bool isToggle = false;
		private bool isOver = false;
		private bool isCheck = false;

		public event EventHandler CheckedChanged;

		#region properties
		public Image BackgroundImage
		{
			get
			{
				return this.backgroundImage;
			}
			set
			{
				this.backgroundImage = value;
			}
		}

		public Image OverImage
		{
			get
			{
				return this.overImage;
			}
			set
			{
				this.overImage = value;
			}
		}

		public Image DownImage
		{
			get
			{
				return this.downImage;
			}
			set
			{
				this.downImage = value;
			}
		}

		public Image DisableImage
		{
			get
			{
				return this.disableImage;
			}
			set
			{
				this.disableImage = value;
			}
		}

		public bool EnableToggle
		{ 
			get 
			{
				return this.isToggle;
			}
			set
			{
				this.isToggle = value;
			}
		}

		public bool Checked
		{
			get
			{
				return this.isCheck;
			}
			set
			{
				if (this.isCheck != value)
				{
					this.isCheck = value;
					this.OnCheckedChanged(new EventArgs());
					this.Invalidate();
				}
			}
		}
		#endregion

		#region override methods
		/// <summary>
		/// A toggle button flips on each press; otherwise the button is checked while held down.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			this.Checked = (this.isToggle) ? !this.isCheck : true;
			this.Invalidate();

			base.OnMouseDown(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			this.isOver = true;
			this.Invalidate();

			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			this.isOver = false;
			this.Invalidate();

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// A toggle keeps its state on release; a plain button clears it, so one click raises
		/// CheckedChanged twice, true then false.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			this.Checked = (this.isToggle) ? this.isCheck : false;
			this.Invalidate();

			base.OnMouseUp(e);
		}

		/// <summary>
		/// コンテントの描画を行います。
		/// </summary>
		/// <param name="e">PAINTイベント引数</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image drawImage = null;
			Color fontColor = this.ForeColor;

			if (!Enabled)
			{
				drawImage = (disableImage != null) ? disableImage : backgroundImage;
				fontColor = ColorTranslator.FromHtml("#bcbcbc");
			}
			else if (isCheck)
			{
				drawImage = (downImage != null) ? downImage : backgroundImage;
				fontColor = Color.White;
			}
			else if (isOver)
			{
				drawImage = (overImage != null) ? overImage : backgroundImage;
				fontColor = Color.White;
			}
			else
			{
				drawImage = this.backgroundImage;
				fontColor = ColorTranslator.FromHtml("#333333");
			}

			// ボタンのイメージを描画
			if (drawImage != null)
			{
				// Drawn at natural size from the top-left corner, not scaled to the control.
				e.Graphics.DrawImage(drawImage, 0, 0);
			}

			// テキスト描画設定
			if (Text.Length > 0)
			{
				SizeF textSize = e.Graphics.MeasureString(Text, Font);
				int size = (int) this.Font.Size;
				// Shrinks only when the text at the current size plus left or top padding
				// overflows the client area; otherwise the font size is just truncated to a whole
				// number.
				if (ClientSize.Width < textSize.Width + Padding.Left || ClientSize.Height < (textSize.Height + Padding.Top))
				{
					Size areaSize = new Size(this.ClientSize.Width - this.Padding.Left, this.ClientSize.Height - this.Padding.Top);
					size = GetFontSize(this.Text, areaSize, e.Graphics);
				}

				// Only family and size carry over, so styles such as bold are lost; this font is
				// disposed in the finally block.
				Font font = new Font(this.Font.FontFamily, size);

				try
				{
					textSize = e.Graphics.MeasureString(this.Text, font);
					float textX = (this.ClientSize.Width - textSize.Width) / 2;
					float textY = (this.ClientSize.Height - textSize.Height) / 2;

					// A positive padding replaces centering on that axis rather than adding to it.
					if (this.Padding.Left > 0)
					{
						textX = this.Padding.Left;
					}
					if (this.Padding.Top > 0)
					{
						textY = this.Padding.Top;
					}

					using (SolidBrush brush = new SolidBrush(fontColor))
					{
						e.Graphics.DrawString(this.Text, font, brush, textX, textY);
					}
				}
				finally
				{
					font.Dispose();
				}
			}

			base.OnPaint(e);
		}


		/// <summary>
		/// Measures the text at size 1 and counts how many times it fits on each axis, returning
		/// the smaller count. Example: area 120 by 30 and text measuring 8 by 3 give ratios 15 and
		/// 10, so size 10.
		/// </summary>
		private int GetFontSize(string text, Size areaSize, Graphics g)
		{
			SizeF textSize;
			using (Font font = new Font(this.Font.FontFamily, 1))
			{
				textSize = g.MeasureString(text, font);
			}

			// A font smaller than 1 cannot be made, so the ratios stay at 1 or more.
			int widthRatio = Math.Max(1, (int)(areaSize.Width / textSize.Width));
			int heightRatio = Math.Max(1, (int)(areaSize.Height / textSize.Height));

			if (widthRatio < heightRatio)
				return widthRatio;
			else
				return heightRatio;
		}
		#endregion

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (this.CheckedChanged != null)
			{
				this.CheckedChanged(this, e);
			}
		}
	}
}
