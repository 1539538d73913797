using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace H7628DK.Tests
{
	// A database of the tests' own (h7628dk_test), made from db/H7628DK.sql with the
	// shipped settings' server and role, and a fresh start of the program's shared state.
	public static class TestDB
	{
		public static string Dir = AppDomain.CurrentDomain.BaseDirectory;
		// The program reads INI\ beside its exe; under the test host that is the host's folder.
		public static string AplDir = Application.StartupPath;

		public static string ConnectionString()
		{
			var objCommDB = new clsCommDB.mclsCommDB();
			objCommDB.mstrPATH = Dir;
			Assert.True(objCommDB.pfc共通開始(null));
			return new NpgsqlConnectionStringBuilder(objCommDB.Xml初期設定.Xmlオラクル) { Database = "h7628dk_test" }.ToString();
		}

		// Creates the test database afresh; extra SQL (test rows) runs after the schema.
		public static NpgsqlConnection Create(string strExtraSql = "")
		{
			NpgsqlConnection.ClearAllPools();
			var csb = new NpgsqlConnectionStringBuilder(ConnectionString());
			string strDb = csb.Database;
			csb.Database = "postgres";
			using (var cnn = new NpgsqlConnection(csb.ToString()))
			{
				cnn.Open();
				Exec(cnn, "DROP DATABASE IF EXISTS " + strDb);
				Exec(cnn, "CREATE DATABASE " + strDb + " ENCODING 'UTF8' TEMPLATE template0");
			}
			var cnnTest = new NpgsqlConnection(ConnectionString());
			cnnTest.Open();
			Exec(cnnTest, File.ReadAllText(Path.Combine(Dir, "db", "H7628DK.sql")) + strExtraSql);
			return cnnTest;
		}

		public static void Exec(NpgsqlConnection cnn, string strSql)
		{
			using (var cmd = new NpgsqlCommand(strSql, cnn))
			{
				cmd.ExecuteNonQuery();
			}
		}

		// A fresh module on the given database, with the shipped settings beside the exe.
		public static void Reset(NpgsqlConnection cnn)
		{
			Directory.CreateDirectory(Path.Combine(AplDir, "INI"));
			File.Copy(Path.Combine(Dir, "INI", "初期設定.xml"), Path.Combine(AplDir, "INI", "初期設定.xml"), true);
			typeof(ModH7628DK_Main).TypeInitializer.Invoke(null, null);
			ModH7628DK_Main.mcnnMate = cnn;
		}

		// Starts the program as Main does up to Load, on a fresh module and the given database.
		public static mFrmH7628DK Start(NpgsqlConnection cnn)
		{
			Reset(cnn);
			var frm = new mFrmH7628DK();
			Call(frm, "mFrmH7628DK_Load", null, EventArgs.Empty);
			return frm;
		}

		// Sets the range form as a user would (the arrays Shown hands on, stores 1 and 2 of three
		// ticked, 店別 + 指定店計 + 全店計, the base month).
		public static void SetRange(string strYYYYMM)
		{
			var objFrm = ModH7628DK_Main.gFrmプリント範囲;
			objFrm.gudt項目Data = ModH7628DK_Main.gudt項目Data;
			objFrm.gudtチェックボックス項目Data = ModH7628DK_Main.gudtチェックボックス項目Data;
			objFrm.gudtラジオボックス項目Data = ModH7628DK_Main.gudtラジオボックス項目Data;
			ModH7628DK_Main.gHeaderTitle = ModH7628DK_Main.gudt項目Data[0].mstrMemo1.Trim();
			objFrm.gFrm店舗選択.mudtTENPO_SET = new[] { 1, 2, 3 }.Select(intCd => new Frm店舗選択.mFrm店舗選択.TENPO_SET
				{ intCd = intCd, strName = new[] { "", "本店", "駅前店", "郊外店" }[intCd], blnTSEL = intCd != 3 }).ToArray();
			objFrm.gFrm店舗選択.mintTenpo_Max = 3;
			objFrm.txt年月From.Text = strYYYYMM;
			objFrm.chk1_1.Checked = objFrm.chk1_2.Checked = objFrm.chk1_3.Checked = true;
		}

		// Presses function intFunc; the save dialog is answered with strFile, or cancelled when "".
		public static void Out(mFrmH7628DK frm, int intFunc, string strFile)
		{
			var tmr = new Timer { Interval = 200 };
			tmr.Tick += (o, e) =>
			{
				Form objDlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.AcceptButton != null);
				if (objDlg == null) return;
				tmr.Stop();
				if (strFile == "")
				{
					objDlg.Close();
					return;
				}
				foreach (Control c in objDlg.Controls)
				{
					if (c is ComboBox && c.Text.EndsWith("_H7628DK" + Path.GetExtension(strFile))) c.Text = strFile;
				}
				objDlg.AcceptButton.PerformClick();
			};
			tmr.Start();
			Call(frm, "gFrmプリント範囲_Out", intFunc);
			tmr.Stop();
		}

		public static object Call(object obj, string strName, params object[] args)
		{
			try
			{
				return obj.GetType().GetMethod(strName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
			}
			catch (TargetInvocationException ex)
			{
				throw ex.InnerException;
			}
		}
	}
}
