using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace H7628DK.Tests
{
	// The range form as the program shows it: the start form's Shown opens it modally, a timer
	// acts on it once it is up, and F1 ends the run.
	public class RangeFormTests
	{
		static readonly string DefFile = Path.Combine(TestDB.AplDir, "INI", "H7628DK_顧客売上管理表.xml");
		static readonly Encoding ShiftJis = Encoding.GetEncoding("Shift_JIS");
		const string Rows = "INSERT INTO TENPO VALUES (1,1,'本店'),(1,2,'駅前店'),(1,3,'港北店'),(2,9,'他社店');";

		static void Show(mFrmH7628DK frm, Action<Frmプリント範囲.mFrmプリント範囲> act)
		{
			Exception err = null;
			var tmr = new Timer { Interval = 100 };
			tmr.Tick += (s, e) =>
			{
				tmr.Stop();
				var range = ModH7628DK_Main.gFrmプリント範囲;
				try { Application.DoEvents(); act(range); }
				catch (Exception ex) { err = ex; }
				Key(range, Keys.F1);
				if (range.Visible) range.Close();
			};
			tmr.Start();
			TestDB.Call(frm, "FrmH7628DK_Shown", frm, EventArgs.Empty);
			if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
		}

		static void Key(Control ctl, Keys key)
		{
			TestDB.Call(ctl, "OnKeyDown", new KeyEventArgs(key));
		}

		// Acts on the next dialog that opens, then presses its OK button.
		static void OnDialog(Action<Form> act)
		{
			var tmr = new Timer { Interval = 100 };
			tmr.Tick += (s, e) =>
			{
				tmr.Stop();
				Form dlg = Application.OpenForms.Cast<Form>().Last();
				try { act(dlg); }
				finally { dlg.AcceptButton.PerformClick(); }
			};
			tmr.Start();
		}

		[Fact]
		public void DefaultDefinition_BuildsHeaderFieldsAndPrintGroup()
		{
			File.Delete(DefFile);
			using (var cnn = TestDB.Create(Rows))
			{
				var frm = TestDB.Start(cnn);
				Show(frm, range =>
				{
					Assert.Equal("顧客売上管理表", range.CntHP.mcntHP_NAME[0].Trim());
					Assert.Equal("00001", range.CntHP.mcntHP_NAME[8]);
					var lbls = range.Controls.OfType<Label>().Select(l => l.Text).ToList();
					Assert.Contains("対象店舗*:", lbls);
					Assert.Contains("基準年月*:", lbls);
					Assert.True(range.txt店舗From.Visible && range.txt店舗From.ReadOnly);
					Assert.Equal("1", range.txt店舗From.Text);
					string strMonth = ModH7628DK_Main.gintSTART_Date.ToString();
					Assert.Equal(strMonth.Substring(0, 4) + "/" + strMonth.Substring(4, 2), range.txt年月From.Text);
					Assert.Equal(8, range.txt年月From.MaxByte);
					Assert.False(range.txt日付From.Visible);
					Assert.Equal("印字対象", range.chk1_1.Parent.Text);
					Assert.Equal(new[] { "店別", "指定店計", "全店計" }, new[] { range.chk1_1.Text, range.chk1_2.Text, range.chk1_3.Text });
					Assert.Equal(new[] { true, false, false, false }, new[] { range.chk1_1.Checked, range.chk1_2.Checked, range.chk1_3.Checked, range.chk1_4.Visible });
					Assert.Null(range.rbn2_1.Parent);
				});
			}
			File.Delete(DefFile);
		}

		[Fact]
		public void BadMonth_ShowsFieldMessageThenF5GivesMessage17()
		{
			using (var cnn = TestDB.Create(Rows))
			{
				var frm = TestDB.Start(cnn);
				Show(frm, range =>
				{
					range.txt年月From.Focus();
					range.txt年月From.Text = "2024/13";
					range.txt店舗From.Focus();
					Assert.True(range.mblnERR_On);
					Assert.Equal("年月を設定してください。", range.CntFP.mcntFPstrMsg);
					Key(range, Keys.F5);
					Assert.Equal("実行条件が正しくありません。", range.CntFP.mcntFPstrMsg);

					// A good month clears the error; no print target ticked still gives 17.
					range.txt年月From.Text = "202405";
					range.chk1_1.Checked = false;
					Key(range, Keys.F5);
					Assert.False(range.mblnERR_On);
					Assert.Equal("2024/05", range.txt年月From.Text);
					Assert.Equal("実行条件が正しくありません。", range.CntFP.mcntFPstrMsg);
				});
			}
		}

		[Fact]
		public void StoreDialog_TicksFeedTenpoCheck()
		{
			using (var cnn = TestDB.Create(Rows))
			{
				var frm = TestDB.Start(cnn);
				Show(frm, range =>
				{
					Assert.Equal(3, range.gFrm店舗選択.mintTenpo_Max);
					OnDialog(dlg =>
					{
						var clb = dlg.Controls.OfType<CheckedListBox>().Single();
						Assert.Equal("00003 港北店", clb.Items[2]);
						clb.SetItemChecked(0, false);
						clb.SetItemChecked(2, true);
					});
					Key(range.txt店舗From, Keys.Enter);
					Assert.Equal("3", range.txt店舗From.Text);
					Assert.True((bool)TestDB.Call(frm, "FncTenpo_Check", 3));
					Assert.False((bool)TestDB.Call(frm, "FncTenpo_Check", 1));
					Assert.False((bool)TestDB.Call(frm, "FncTenpo_Check", 9));
				});
			}
		}

		[Fact]
		public void StartArgument3_ChecksThirdButtonOfRadioGroup2()
		{
			File.Delete(DefFile);
			using (var cnn = TestDB.Create(Rows))
			{
				TestDB.Start(cnn);
				File.WriteAllText(DefFile, File.ReadAllText(DefFile, ShiftJis).Replace("Dummy,0,横軸項目", "Dummy,1,横軸項目"), ShiftJis);
				var frm = TestDB.Start(cnn);
				TestDB.Call(frm, "subＣｏｍｍａｎｄ項目定義変換処理", (object)new[] { "3" });
				Show(frm, range =>
				{
					Assert.True(range.rbn2_3.Checked);
					Assert.False(range.rbn2_1.Checked);
					TestDB.Call(frm, "SubRBox_CBox_Set");
					Assert.Equal(3, ModH7628DK_Main.gintRbn2_Type);
				});
			}
			File.Delete(DefFile);
		}

		[Fact]
		public void ShiftF1Staff_IsSavedOnF1()
		{
			using (var cnn = TestDB.Create(Rows))
			{
				var frm = TestDB.Start(cnn);
				Assert.NotEqual(IntPtr.Zero, frm.Handle);   // the start form is up, as under Application.Run
				Show(frm, range =>
				{
					OnDialog(dlg => dlg.Controls.OfType<NnsTextBox.NnsTextBox>().Single().Text = "42");
					Key(range, Keys.Shift | Keys.F1);
					Assert.Equal("00042", range.CntHP.mcntHP_NAME[8]);
				});
				var objCommDB = new clsCommDB.mclsCommDB { mstrPATH = TestDB.AplDir };
				Assert.True(objCommDB.pfc共通開始(null));
				Assert.Equal("00042", objCommDB.Xml初期設定.Xml担当者);
			}
		}
	}
}
