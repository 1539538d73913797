using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using PdfSharp.Pdf.IO;
using Xunit;

namespace H7628DK.Tests
{
	public class ReportTests
	{
		// gdtbMain (columns set by Load) as Fncプリント実行処理 leaves it: per store 12 months
		// 昨/今 and the two year totals (NO 99), sorted TENPO, NO, YYYYMM.
		static void FillMain(params int[] intTenpo)
		{
			DataTable dtb = ModH7628DK_Main.gdtbMain;
			dtb.Clear();
			foreach (int intT in intTenpo)
			{
				for (int intNo = 0; intNo <= 11; intNo++)
				{
					for (int intFlag = 2; intFlag <= 3; intFlag++)
					{
						AddRow(dtb, intT, (2021 + intFlag) * 100 + 4 + intNo + (intNo >= 9 ? 88 : 0), intNo, intFlag, 1000 * (intNo + 1));
					}
				}
				AddRow(dtb, intT, 999998, 99, 2, 78000);
				AddRow(dtb, intT, 999999, 99, 3, 78000);
			}
			ModH7628DK_Main.gintYYYYMM = 202503;
		}

		static void AddRow(DataTable dtb, int intTenpo, int intYyyymm, int intNo, int intFlag, int intKin)
		{
			DataRow dRow = dtb.NewRow();
			dRow["TENPO"] = intTenpo;
			dRow["YYYYMM"] = intYyyymm;
			dRow["NO"] = intNo;
			dRow["FLAG"] = intFlag;
			dRow["KYAKU"] = 10;
			dRow["KOSU"] = 30;
			dRow["URKEI"] = intKin;
			dRow["KKAI_08"] = 10;
			dRow["KKIN_08"] = intKin;
			dRow["UKAI_01"] = 10;
			dRow["UKIN_01"] = intKin;
			dtb.Rows.Add(dRow);
		}

		[Fact]
		public void Report_OnePagePerStoreGroup()
		{
			using (var cnn = TestDB.Create())
			{
				TestDB.Start(cnn);
				FillMain(1, 2, 99999);

				var rpt = new rptH7628DK();
				rpt.Run();

				Assert.Equal(3, rpt.Document.Pages.Count);
				var lstStart = (List<int>)typeof(rptH7628DK).GetField("mlstStart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(rpt);
				Assert.Equal(new[] { 0, 26, 52 }, lstStart);
				Assert.True(rpt.Document.Pages[0].Width > rpt.Document.Pages[0].Height);
			}
		}

		// F7 on the range form as a user presses it (TestDB.SetRange); the save dialog is
		// answered with strFile, or cancelled when "".
		static void F7(mFrmH7628DK frm, string strFile)
		{
			TestDB.SetRange("2024/05");
			TestDB.Out(frm, 7, strFile);
		}

		[Fact]
		public void F7_WritesPdfOnePagePerStoreGroup()
		{
			string strFile = Path.Combine(Path.GetTempPath(), "H7628DK_report.PDF");
			File.Delete(strFile);
			// URTZT: TENPO,S_DATE,REGNO,KUBN,DENP,GNO,DKUBN,KYAKU,TANTO,DATA1,DATA2,DATA3
			using (var cnn = TestDB.Create(@"
INSERT INTO BUMON VALUES (1,10,'衣料',1);
INSERT INTO URTZT VALUES (1,20240515,1,1,1,1,0,0,1,0,2,5000),(1,20240515,1,1,1,2,1,0,1,5000,0,0),
 (2,20230610,1,1,2,1,0,0,1,0,1,1200),(2,20230610,1,1,2,2,1,0,1,1200,0,0),(3,20240520,1,1,3,1,0,0,1,0,1,900);
INSERT INTO URTZM VALUES (1,20240515,1,1,1,1,1,0,10,5000),(2,20230610,1,1,2,1,1,0,10,1200),(3,20240520,1,1,3,1,1,0,10,900);"))
			{
				var frm = TestDB.Start(cnn);
				F7(frm, "");
				ModH7628DK_Main.gobjCommDB.FncGET_MSG(21, 21);
				Assert.Equal(ModH7628DK_Main.gobjCommDB.mstrMsg_1, ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg);
				Assert.False(File.Exists(strFile));

				F7(frm, strFile);
				// Stores 1 and 2, 指定店計 and 全店計: four pages, landscape.
				Assert.Equal(new[] { 1, 2, 99998, 99999 }, ModH7628DK_Main.gdtbMain.Rows.Cast<DataRow>().Select(r => (int)r["TENPO"]).Distinct());
				using (var pdf = PdfReader.Open(strFile, PdfDocumentOpenMode.Import))
				{
					Assert.Equal(4, pdf.PageCount);
					Assert.True(pdf.Pages[0].Width.Point > pdf.Pages[0].Height.Point);
				}
			}
			File.Delete(strFile);
		}

		[Fact]
		public void Settings_OkWritesPrinterCancelKeeps()
		{
			using (var cnn = TestDB.Create())
			{
				TestDB.Start(cnn);
				string strFile = Path.Combine(TestDB.AplDir, "INI", "H7628DK_顧客売上管理表.xml");

				var frmSet = new FrmH7628DK_設定();
				frmSet.Show();
				frmSet.cmbプリンター.Items.Add("TEST-PRN");
				frmSet.cmbプリンター.SelectedItem = "TEST-PRN";
				frmSet.btnOK.PerformClick();
				frmSet.Dispose();

				Assert.Contains("<Xmlプリンター>TEST-PRN</Xmlプリンター>", File.ReadAllText(strFile, System.Text.Encoding.GetEncoding("Shift_JIS")));
				Assert.Equal("TEST-PRN", ModH7628DK_Main.gstrPrinterNm);
				Assert.Equal("TEST-PRN", ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[11]);

				// Cancel leaves the file as it is; the next start reads the choice.
				frmSet = new FrmH7628DK_設定();
				frmSet.Show();
				frmSet.cmbプリンター.Items.Add("OTHER");
				frmSet.cmbプリンター.SelectedItem = "OTHER";
				frmSet.btnCancel.PerformClick();
				frmSet.Dispose();
				Assert.Contains("<Xmlプリンター>TEST-PRN</Xmlプリンター>", File.ReadAllText(strFile, System.Text.Encoding.GetEncoding("Shift_JIS")));
				TestDB.Start(cnn);
				Assert.Equal("TEST-PRN", ModH7628DK_Main.gstrPrinterNm);
			}
		}
	}
}
