/*
 * Builds the rptH7628DK report, then shows it in a full-screen viewer, prints it, or exports it to
 * PDF, choosing by ModH7628DK_Main.gintPrintType. Display keeps the form open until the user
 * closes it; printing and export close it as soon as the output is done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
namespace H7628DK
{
	//**************************************
	//帳票出力フォーム（1=表示 2=即印字 3=PDF）
	//**************************************
	public class mFrmRptPrint : Form
	{
		private Viewer Viewer1 = new Viewer();

		public mFrmRptPrint()
		{
			Text = ModH7628DK_Main.gHeaderTitle;
			Font = new Font("Noto Sans CJK JP", 9f);
			StartPosition = FormStartPosition.Manual;
			Bounds = Screen.PrimaryScreen.WorkingArea;
			WindowState = FormWindowState.Maximized;
			Viewer1.Dock = DockStyle.Fill;
			Controls.Add(Viewer1);
			KeyPreview = true;
			KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };          //ウィンドウ枠のない画面でも閉じられるように
			Load += mFrmRptPrint_Load;
		}

		//**************************************
		//帳票作成、種別ごとの出力
		//表示は閉じるまで、即印字・PDF は出力後に閉じる
		//**************************************
		private void mFrmRptPrint_Load(object sender, EventArgs e)
		{
			rptH7628DK rpt = new rptH7628DK();
			// The report runs outside the try, so an error while building it does not lead to the
			// message below.
			rpt.Run();
			try
			{
				switch (ModH7628DK_Main.gintPrintType)
				{
					case 1:
						Viewer1.Document = rpt.Document;
						// Returning here skips the queued Close, so the viewer stays open.
						return;
					case 2:
						rpt.Document.Print(ModH7628DK_Main.gstrPrinterNm);
						break;
					case 3:
						// Writes to the file chosen through gobjCommDB's save dialog fields.
						new PdfExport().Export(rpt.Document, ModH7628DK_Main.gobjCommDB.mstrCSV_Write_File_Name);
						break;
				}
			}
			catch (Exception)
			{
				// Message 20 is shown only if it exists, and the form closes either way.
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
				{
					Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
				}
			}
			// Close is queued so the form finishes loading before it closes.
			BeginInvoke(new Action(Close));
		}
	}
}
