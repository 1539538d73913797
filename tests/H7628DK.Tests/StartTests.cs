/*
 * Checks how the program starts up with its definition XML in the INI folder. With the file
 * absent, a start writes a default file and loads items, checkboxes, radios, headers, fiscal
 * settings and the department table into the static fields of ModH7628DK_Main. Editing the file
 * then changes what the next start reads. The second test puts unreadable content in the file and
 * runs Main, using a timer to answer dialogs.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace H7628DK.Tests
{
	public class StartTests
	{
		[Fact]
		public void Load_WritesDefaultDefinitionThenReadsIt()
		{
			string strFile = Path.Combine(TestDB.AplDir, "INI", "H7628DK_顧客売上管理表.xml");
			// Deleting first makes the start write the default rather than read a leftover file.
			File.Delete(strFile);
			using (var cnn = TestDB.Create())
			{
				TestDB.Start(cnn);

				Assert.True(File.Exists(strFile));
				var udt項目 = ModH7628DK_Main.gudt項目Data;
				Assert.Equal("顧客売上管理表", ModH7628DK_Main.gudt項目Data[0].mstrMemo1.Trim());
				Assert.Equal(10, udt項目[1].mintFlag);
				Assert.Equal(5, udt項目[1].mintNnsMaxByte);
				Assert.Equal("基準年月*:", udt項目[2].mstrName);
				Assert.Equal(999999L, udt項目[2].mlngInitTo);
				Assert.Equal("zzzzzzzzzzzzzzz", udt項目[16].mstrInitTo);
				var udtChk = ModH7628DK_Main.gudtチェックボックス項目Data[1];
				Assert.Equal(1, udtChk.mintFlag);
				Assert.Equal("店別", udtChk.mstrchkNm1);
				Assert.True(udtChk.mblnchkNm1_Chk);
				Assert.False(udtChk.mblnchkNm2_Chk);
				Assert.Equal(0, ModH7628DK_Main.gudtラジオボックス項目Data[2].mintFlag);
				Assert.Equal("客数", ModH7628DK_Main.gudt帳票ヘッダー項目Data[3].mstrHeaderNm2);
				Assert.Equal(4, ModH7628DK_Main.gint期首);
				Assert.Equal(31, ModH7628DK_Main.gint締日);
				Assert.Equal(2, ModH7628DK_Main.gdtbBumonC.Columns.Count);

				// The next start reads the file that the first one wrote.
				File.WriteAllText(strFile, File.ReadAllText(strFile, ShiftJis()).Replace("顧客売上管理表", "顧客別売上表"), ShiftJis());
				TestDB.Start(cnn);
				Assert.Equal("顧客別売上表", ModH7628DK_Main.gudt項目Data[0].mstrMemo1.Trim());
			}
			File.Delete(strFile);
		}

		[Fact]
		public void UnreadableDefinition_Message90EndsRunWithoutRangeForm()
		{
			string strFile = Path.Combine(TestDB.AplDir, "INI", "H7628DK_顧客売上管理表.xml");
			using (var cnn = TestDB.Create())
			{
				TestDB.Reset(cnn);
				File.WriteAllText(strFile, "<broken");
				var range = ModH7628DK_Main.gFrmプリント範囲;
				bool blnMsg = false, blnRange = false;
				// A Forms timer ticks on the UI thread, so it keeps running inside the message
				// loops of Main and any modal dialog.
				var tmr = new Timer { Interval = 100 };
				tmr.Tick += (s, e) =>
				{
					Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.AcceptButton != null);
					// The range form is checked before any dialog, so its appearance is recorded
					// even if a dialog is also open.
					if (range.Visible)
					{
						blnRange = true;
						range.Close();
					}
					else if (dlg != null)
					{
						blnMsg = true;
						dlg.AcceptButton.PerformClick();
					}
				};
				tmr.Start();
				mFrmH7628DK.Main();   // returns only when the run has ended
				tmr.Stop();

				Assert.True(blnMsg);
				Assert.False(blnRange);
				// A null control entry shows the range form's setup never ran.
				Assert.Null(range.CntHP.mcntHP_NAME[1]);   // never set up
				// The broken file is left as it was, not replaced by the default.
				Assert.Equal("<broken", File.ReadAllText(strFile));
			}
			File.Delete(strFile);
		}

		static System.Text.Encoding ShiftJis()
		{
			// Shift_JIS keeps the Japanese text intact when the file is rewritten.
			return System.Text.Encoding.GetEncoding("Shift_JIS");
		}
	}
}
