using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using LanneVan;

namespace SelleRia.ZENLETIX.Forms
{
    public class ClassClickerReportForm : Form
    {
        private Label lblTitle;
        private DataGridView dgvClickers;
        private Button btnPrint;
        private Button btnClose;

        public ClassClickerReportForm()
        {
            this.lblTitle = new Label();
            this.dgvClickers = new DataGridView();
            this.btnPrint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTitle.Location = new Point(12, 12);
            this.lblTitle.Size = new Size(460, 20);
            this.lblTitle.Font = new Font(this.Font, FontStyle.Bold);
            ReportGrid(this.dgvClickers, "dgvClickers", new Rectangle(12, 40, 460, 300));
            this.btnPrint.Location = new Point(286, 350);
            this.btnPrint.Size = new Size(90, 25);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnClose.Location = new Point(382, 350);
            this.btnClose.Size = new Size(90, 25);
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.ClientSize = new Size(484, 387);
            this.Controls.AddRange(new Control[] { this.lblTitle, this.dgvClickers, this.btnPrint, this.btnClose });
            this.Text = "Class Clicker List";
            this.ResumeLayout(false);
        }

        public void ShowReport(int classID)
        {
            Class thisClass = new Class();
            thisClass.GetClass(classID);
            this.lblTitle.Text = "Class Clicker List: " + thisClass.SubjectCode + " Grade " + thisClass.GradeNumber;
            DataTable dt = new StudentRIDevice().GetClassRIDeviceList(classID).Tables["ClassClickerList"];
            // These names become the grid headings and also the printed headings. A missing source
            // column gives a null lookup and throws here.
            dt.Columns["StudentName"].ColumnName = "Student";
            dt.Columns["ClickerNumber"].ColumnName = "Clicker Number";
            dt.Columns["ClickerSerialNumber"].ColumnName = "Serial Number";
            this.dgvClickers.DataSource = dt;
            this.Show();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Assumes ShowReport has already set DataSource to a DataTable.
            PrintTables(this.lblTitle.Text, (DataTable)this.dgvClickers.DataSource);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // A report form's grid: read-only, its columns filling its width.
        internal static void ReportGrid(DataGridView grid, string name, Rectangle bounds)
        {
            grid.Name = name;
            grid.Bounds = bounds;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        // Prints a title and the tables (column names as headings) on the printer chosen in the print dialog.
        internal static void PrintTables(string title, params DataTable[] tables)
        {
            PrintDocument doc = new PrintDocument();
            if (!doc.PrinterSettings.IsValid)
            {
                MessageBox.Show("No printer is installed.", title);
                return;
            }
            int next = 0;
            doc.DocumentName = title;
            doc.BeginPrint += delegate { next = 0; };
            doc.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                next = DrawPage(e.Graphics, e.MarginBounds, title, tables, next);
                // If not even the first line fits below the title, DrawPage returns 0 and printing
                // stops.
                e.HasMorePages = next > 0;
            };
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = doc;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    doc.Print();
                }
            }
        }

        // Draws the title and the lines from "first" on (a table's heading, its rows, a blank line);
        // returns the line the next page starts with, or 0 when all are drawn.
        // In points (margins come in 1/100 inch): Mono places printed text right only then, and prints fonts 100/72 too big.
        private static int DrawPage(Graphics g, Rectangle margins, string title, DataTable[] tables, int first)
        {
            g.PageUnit = GraphicsUnit.Point;
            // For example, a 100 (1/100 inch) margin becomes 72 points.
            RectangleF m = new RectangleF(margins.X * 0.72f, margins.Y * 0.72f, margins.Width * 0.72f, margins.Height * 0.72f);
            // 7.2 = 10 * 72 / 100, so Mono output comes out at 10 points.
            float size = Type.GetType("Mono.Runtime") == null ? 10f : 7.2f;
            using (Font font = new Font(FontFamily.GenericSansSerif, size))
            using (Font bold = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold))
            using (Font big = new Font(FontFamily.GenericSansSerif, size * 1.4f, FontStyle.Bold))
            {
                // Lines are 16 points apart, and the title takes the space of two lines.
                float h = 16f;
                float y = m.Top + 2 * h;
                g.DrawString(title, big, Brushes.Black, m.Left, m.Top);
                int n = 0;
                foreach (DataTable t in tables)
                {
                    for (int r = -1; r <= t.Rows.Count; r++, n++)
                    {
                        if (n < first) continue;
                        if (y + h > m.Bottom) return n;
                        float x = m.Left;
                        // The r < Count test draws nothing for the blank line.
                        for (int c = 0; r < t.Rows.Count && c < t.Columns.Count; c++)
                        {
                            g.DrawString(r < 0 ? t.Columns[c].ColumnName : Convert.ToString(t.Rows[r][c]), r < 0 ? bold : font, Brushes.Black, x, y);
                            // The first column gets 40% of the width and the rest share 60%. A
                            // single-column table never reaches the division.
                            x += c == 0 ? m.Width * 0.4f : m.Width * 0.6f / (t.Columns.Count - 1);
                        }
                        y += h;
                    }
                }
                return 0;
            }
        }
    }
}
