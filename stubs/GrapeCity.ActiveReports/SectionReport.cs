//*****************************************************************************
// Stand-in for the ActiveReports report engine (GrapeCity), which no package
// registry serves. Only the members this project calls; see README.
// SectionReport.Run() collects the pages that the report draws (one bitmap a
// page), SectionDocument prints them, Viewer shows them, PdfExport writes them.
//*****************************************************************************
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports
{
	//**************************************
	//レポート基底（ページは 1/100 インチ単位で描く）
	//100 dpi として描き 150 dpi に拡大する（フォントのポイントがそのまま合う。
	//libgdiplus では PageUnit/PageScale が効かないため）
	//**************************************
	public abstract class SectionReport
	{
		public SectionDocument Document = new SectionDocument();
		public float PageWidth = 8.27f;                 //インチ（A4 縦）
		public float PageHeight = 11.69f;
		private const int mintDPI = 150;

		public void Run()
		{
			int intPage = 0;
			bool blnNext = true;
			Document.Pages.Clear();
			while (blnNext)
			{
				Bitmap bmp = new Bitmap((int)(PageWidth * mintDPI), (int)(PageHeight * mintDPI));
				bmp.SetResolution(100, 100);
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					g.ScaleTransform(mintDPI / 100f, mintDPI / 100f);
					g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					blnNext = PageDraw(g, intPage);
				}
				bmp.SetResolution(mintDPI, mintDPI);
				Document.Pages.Add(bmp);
				intPage++;
			}
		}

		//ページ intPage を描く。次のページがあれば true
		protected abstract bool PageDraw(Graphics g, int intPage);
	}

	//**************************************
	//ページの集まりと印刷
	//**************************************
	public class SectionDocument
	{
		public List<Bitmap> Pages = new List<Bitmap>();

		//strPrinter 空なら既定のプリンター
		public void Print(string strPrinter)
		{
			int intPage = 0;
			using (PrintDocument doc = new PrintDocument())
			{
				if (!string.IsNullOrEmpty(strPrinter))
				{
					doc.PrinterSettings.PrinterName = strPrinter;
				}
				doc.PrintController = new StandardPrintController();
				doc.PrintPage += (s, e) =>
				{
					//用紙と向きが違うページは 90 度回して置く
					Bitmap bmp = Pages[intPage];
					if ((bmp.Width > bmp.Height) != (e.PageBounds.Width > e.PageBounds.Height))
					{
						bmp = (Bitmap)bmp.Clone();
						bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
					}
					float sngW = bmp.Width / bmp.HorizontalResolution * 100f;
					float sngH = bmp.Height / bmp.VerticalResolution * 100f;
					float f = Math.Min(e.PageBounds.Width / sngW, e.PageBounds.Height / sngH);
					e.Graphics.DrawImage(bmp, 0f, 0f, sngW * f, sngH * f);
					intPage++;
					e.HasMorePages = intPage < Pages.Count;
				};
				doc.Print();
			}
		}
	}

	//**************************************
	//プレビュー（幅に合わせて 1 ページを表示、前頁・次頁）
	//**************************************
	public class Viewer : UserControl
	{
		private SectionDocument mDoc;
		private int mintPage;
		private Panel pnl = new Panel();
		private PictureBox pic = new PictureBox();
		private Label lbl = new Label();

		public Viewer()
		{
			FlowLayoutPanel bar = new FlowLayoutPanel();
			bar.Dock = DockStyle.Top;
			bar.Height = 34;
			Button btnPrev = new Button();
			btnPrev.Text = "< 前頁";
			btnPrev.Click += (s, e) => subPage(mintPage - 1);
			Button btnNext = new Button();
			btnNext.Text = "次頁 >";
			btnNext.Click += (s, e) => subPage(mintPage + 1);
			lbl.AutoSize = true;
			lbl.Padding = new Padding(8, 8, 0, 0);
			bar.Controls.AddRange(new Control[] { btnPrev, btnNext, lbl });
			pnl.Dock = DockStyle.Fill;
			pnl.AutoScroll = true;
			pnl.BackColor = Color.Gray;
			pic.SizeMode = PictureBoxSizeMode.StretchImage;
			pnl.Controls.Add(pic);
			pnl.Resize += (s, e) => subFit();
			Controls.Add(pnl);
			Controls.Add(bar);
		}

		public SectionDocument Document
		{
			get { return mDoc; }
			set { mDoc = value; subPage(0); }
		}

		private void subPage(int intPage)
		{
			if (mDoc == null || intPage < 0 || intPage >= mDoc.Pages.Count)
			{
				return;
			}
			mintPage = intPage;
			pic.Image = mDoc.Pages[intPage];
			lbl.Text = (intPage + 1) + " / " + mDoc.Pages.Count;
			pnl.AutoScrollPosition = new Point(0, 0);
			subFit();
		}

		private void subFit()
		{
			if (pic.Image == null)
			{
				return;
			}
			int intW = pnl.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 8;
			pic.SetBounds(4, 4, intW, intW * pic.Image.Height / pic.Image.Width);
		}
	}
}

namespace GrapeCity.ActiveReports.Export.Pdf
{
	//**************************************
	//PDF 書出し（各ページを画像のページとして PDFsharp へ）
	//**************************************
	public class PdfExport
	{
		public void Export(SectionDocument objDoc, string strFile)
		{
			using (PdfDocument pdf = new PdfDocument())
			{
				foreach (Bitmap bmp in objDoc.Pages)
				{
					PdfPage page = pdf.AddPage();
					page.Width = XUnit.FromInch(bmp.Width / bmp.HorizontalResolution);
					page.Height = XUnit.FromInch(bmp.Height / bmp.VerticalResolution);
					using (MemoryStream ms = new MemoryStream())
					{
						bmp.Save(ms, ImageFormat.Png);
						ms.Position = 0;
						using (XGraphics xg = XGraphics.FromPdfPage(page))
						using (XImage img = XImage.FromStream(ms))
						{
							xg.DrawImage(img, 0, 0, page.Width.Point, page.Height.Point);
						}
					}
				}
				pdf.Save(strFile);
			}
		}
	}
}
