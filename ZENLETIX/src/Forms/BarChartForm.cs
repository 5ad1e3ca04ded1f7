/*
 * Draws a five-bar chart in a resizable window from the array given to the constructor, on a 0–100
 * scale over a 50 by 100 grid. Under the bars it places value labels, a vertical caption and the
 * answer letters A, B, C, D and N. All drawing happens in the Paint handler, which recomputes the
 * world-to-pixel scale from the current client size, and the Resize handler forces a repaint so
 * the chart fills the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SelleRia.ZENLETIX.Forms
{
	public class BarChartForm : Form
	{
		/// <summary>
		/// The array is stored by reference, not copied; Paint reads indexes 0 to 4, so it needs at
		/// least five values.
		/// </summary>
		public BarChartForm(float[] chartvalues)
		{
			this.ChartValues = chartvalues;
			this.InitializeComponent();
			Button button = new Button();
			button.Text = "Exit";
			button.Click += this.btnExit_Click;
			button.Left = 310;
			button.Top = 425;
			// Docking to the bottom stretches the button across the form's bottom edge.
			button.Dock = DockStyle.Bottom;
			this.Controls.Add(button);
		}

		private void BarChartForm_Paint(object sender, PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			float[] chartValues = this.ChartValues;
			Pen redPen = new Pen(Color.Red, -1f);
			Pen blackPen = new Pen(Color.Black, -1f);
			Pen grayPen = new Pen(Color.Gray, -1f);
			Font labelFont = new Font("Arial", 3f);
			SolidBrush blueBrush = new SolidBrush(Color.Blue);
			SolidBrush blackBrush = new SolidBrush(Color.Black);
			RectangleF rect = default(RectangleF);
			// World window: x from -20 to 70 and y from -20 to 120, leaving margins around the 50
			// by 100 chart area for labels.
			float xMin = -20f;
			float yMin = -20f;
			float xMax = 70f;
			float yMax = 120f;
			// With the default 284-pixel client width, scaleX is 284 / 90 ≈ 3.16 pixels per unit.
			float scaleX = base.ClientSize.Width / (xMax - xMin);
			float scaleY = base.ClientSize.Height / (yMax - yMin);
			// The negative Y scale flips the axis so values grow upward; the translate applies to
			// points first, so (x, y) maps to ((x + 20)·scaleX, (120 - y)·scaleY), putting y = 100
			// twenty units below the top.
			graphics.ScaleTransform(scaleX, -scaleY);
			graphics.TranslateTransform(-xMin, -yMax);
			graphics.Clear(Color.Cornsilk);
			graphics.DrawRectangle(blackPen, new Rectangle(0, 0, 50, 100));
			for (float gridX = 10f; gridX < 50f; gridX += 10f)
			{
				float x = gridX;
				graphics.DrawLine(blackPen, x, 0f, x, 100f);
			}
			for (float gridY = 10f; gridY < 100f; gridY += 10f)
			{
				float y = gridY;
				graphics.DrawLine(blackPen, 0f, y, 50f, y);
			}
			// Five bars at x = 0, 10, 20, 30, 40 read chartValues[x / 10], indexes 0–4.
			for (float barX = 0f; barX < 50f; barX += 10f)
			{
				float x = barX;
				// A half-transparent gray shadow is drawn first, 1.4 units left of the bar and 2
				// units shorter, so the red bar painted next covers all but its left strip.
				rect.X = (float)((double)x + 0.6);
				rect.Y = 0f;
				rect.Width = 6f;
				rect.Height = chartValues[Convert.ToInt32((double)(x / 10f))] - 2f;
				using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(127, Color.Gray))) graphics.FillRectangle(shadowBrush, rect);
				rect.X = x + 2f;
				rect.Y = 0f;
				rect.Height = chartValues[Convert.ToInt32((double)(x / 10f))];
				using (SolidBrush barBrush = new SolidBrush(Color.Red)) graphics.FillRectangle(barBrush, rect);
			}
			// Text is drawn unflipped so glyphs stay upright: y now maps to (y + 20)·scaleY, so y
			// = 100 lands on the chart baseline and smaller y goes up.
			graphics.ResetTransform();
			graphics.ScaleTransform(scaleX, scaleY);
			graphics.TranslateTransform(-xMin, -yMin);
			for (float tick = 0f; tick < 101f; tick += 25f)
			{
				float value = tick;
				// The label for value v sits at y = 97 - v, 3 units above its gridline; x =
				// -2·length - 3 shifts longer numbers further left, e.g. "100" starts at -9 and
				// "0" at -5.
				graphics.DrawString(value.ToString(), labelFont, blueBrush, (float)(-2 * value.ToString().Length - 3), 97f - value);
			}
			string[] axisLetters = new string[] { "p", "e", "r", "c", "e", "n", "t", "s" };
			int letterIndex = 0;
			for (float letterY = 0f; letterY < 101f; letterY += 10f)
			{
				graphics.DrawString(axisLetters[letterIndex], labelFont, blackBrush, -15f, 15f + letterY);
				letterIndex++;
				// The loop allows 11 steps but the array has 8 letters; breaking after index 7
				// stops before reading past the end.
				if (letterIndex > 7)
				{
					break;
				}
			}
			int answerIndex = 0;
			// Six steps at x = 5 … 55; the sixth has answerIndex 5, gets no letter and is skipped
			// by the null check.
			for (float labelX = 5f; labelX < 56f; labelX += 10f)
			{
				float x = labelX;
				string answer = null;
				switch (answerIndex)
				{
				case 0:
					answer = "A";
					break;
				case 1:
					answer = "B";
					break;
				case 2:
					answer = "C";
					break;
				case 3:
					answer = "D";
					break;
				case 4:
					answer = "N";
					break;
				}
				if (answer != null)
				{
					// Each letter sits 2.3 units left of its bar slot centre, at y = 103, just
					// below the baseline.
					graphics.DrawString(answer, labelFont, blueBrush, (float)(x + 1.7 - 4.0), 103f);
				}
				answerIndex++;
			}
			graphics.DrawString("a  n  s  w  e  r  s", labelFont, blackBrush, 10f, 110f);
			labelFont.Dispose();
			blueBrush.Dispose();
			blackBrush.Dispose();
			redPen.Dispose();
			blackPen.Dispose();
			grayPen.Dispose();
		}

		private void BarChartForm_Resize(object sender, EventArgs e)
		{
			// Repaints on every resize so Paint recomputes the scale from the new client size.
			base.Refresh();
		}

		protected void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(284, 264);
			base.Name = "FrmBarChart";
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "FrmBarChart";
			this.Paint += this.BarChartForm_Paint;
			this.Resize += this.BarChartForm_Resize;
			base.ResumeLayout(false);
		}

		private IContainer components = null;

		private float[] ChartValues;
	}
}
