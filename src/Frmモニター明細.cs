/*
 * Fetches sales rows from URTZT and URTZM for a caller that first sets the public flags, ranges
 * and connection and then shows this form; the form runs the query on its own as soon as it
 * becomes visible, then closes. Showing the form raises VisibleChanged, which queues subデータ取得 so
 * the label can paint before the blocking query starts. subデータ取得 builds one SELECT per requested
 * table through fncTable取得, and fncWhere adds a BETWEEN clause for each enabled slot of gPara基本.
 * Results go to gdtbOutTableT and gdtbOutTableM, and gblnCancel tells the caller whether they are
 * complete. Call subPara_new between uses, because conditions, results and the cancel flag
 * otherwise carry over; the Get, sort and display flags are not reset by it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
namespace Frmモニター明細
{
	//**************************************
	//売上明細取得フォーム
	//表示されると gcnnMate から取得して自ら閉じる
	//**************************************
	public class mFrmモニター明細 : Form
	{
		#region 変数
		/// <summary>
		/// Both queries run on this connection, which the caller supplies.
		/// </summary>
		public NpgsqlConnection gcnnMate;                 //ＤＢコネクション
		public int gintBaraType = 0;
		public int gintTABLE = 0;                          //対象テーブル（1=売上ＴＲ URTZT/URTZM）
		public bool gblnGet明細 = false;                   //URTZM を取得
		public bool gblnGet合計 = false;                   //URTZT を取得
		public bool gblnFrmDisp = false;                   //True=取得中を表示
		public bool gblnSort = false;                      //True=S_DATE, REGNO, KUBN, DENP, GNO 順
		public bool gblnUrtzm_9394 = false;                //True=客数訂正（KUBN 93,94）も取得
		public bool gblnCancel = false;                    //True=取得が完了しなかった
		/// <summary>
		/// Holds 41 entries for slots 0 to 40, but only slots 1, 18 and 28 are read here; a slot
		/// whose blnWhereFlag is false adds no condition.
		/// </summary>
		public Para基本[] gPara基本 = new Para基本[41];    //抽出条件 1=S_DATE 18=KUBN 28=DKUBN
		public Para取得[] gPara取得T = new Para取得[41];   //取得項目（URTZT）
		public Para取得[] gPara取得M = new Para取得[41];   //取得項目（URTZM）
		/// <summary>
		/// Each fetch replaces this table rather than refilling it, so a caller that kept the old
		/// reference still sees the previous result.
		/// </summary>
		public DataTable gdtbOutTableT = new DataTable();  //取得結果（URTZT）
		public DataTable gdtbOutTableM = new DataTable();  //取得結果（URTZM）

		//売上ＴＲは呼出し元が読む項目をすべてこの名前で返す
		private string[] mstr項目T = { "TENPO", "S_DATE", "REGNO", "KUBN", "DENP", "GNO", "DKUBN", "KYAKU", "TANTO", "DATA1", "DATA2", "DATA3" };
		/// <summary>
		/// Column list for URTZM; unlike the URTZT list it has no DKUBN.
		/// </summary>
		private string[] mstr項目M = { "TENPO", "S_DATE", "REGNO", "KUBN", "DENP", "GNO", "TANTO", "KYAKU", "BUMON", "URKEI" };
		private Label lbl取得中 = new Label();
		#endregion

		/// <summary>
		/// One range condition; lngFrom and lngTo are inclusive bounds, and fncWhere binds both as
		/// parameters.
		/// </summary>
		public struct Para基本
		{
			public bool blnWhereFlag;
			public long lngFrom;
			public long lngTo;
		}

		public struct Para取得
		{
			public bool blnGetFlag;
		}

		/// <summary>
		/// Every Show or ShowDialog of this single instance triggers a fetch because VisibleChanged
		/// is hooked here; with ControlBox off, the user cannot close the dialog, so only the fetch
		/// ends it.
		/// </summary>
		public mFrmモニター明細()
		{
			Text = "売上明細取得";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 80);
			ControlBox = false;
			ShowInTaskbar = false;
			lbl取得中.Text = "売上データを取得しています．．．";
			lbl取得中.Dock = DockStyle.Fill;
			lbl取得中.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(lbl取得中);
			VisibleChanged += mFrmモニター明細_VisibleChanged;
		}

		//**************************************
		//パラメータ・取得結果の初期化
		//**************************************
		public void subPara_new()
		{
			// The new arrays leave every slot's blnWhereFlag false, so no range applies until the
			// caller sets one again.
			gPara基本 = new Para基本[41];
			gPara取得T = new Para取得[41];
			gPara取得M = new Para取得[41];
			gdtbOutTableT = new DataTable();
			gdtbOutTableM = new DataTable();
			gblnUrtzm_9394 = false;
			gblnCancel = false;
		}

		//**************************************
		//表示される度に取得して閉じる
		//**************************************
		private void mFrmモニター明細_VisibleChanged(object sender, EventArgs e)
		{
			// Only the change to visible starts a fetch; hiding the form when DialogResult is set
			// also raises VisibleChanged and must not start another query.
			if (Visible)
			{
				// With gblnFrmDisp false the dialog still appears, but blank.
				lbl取得中.Visible = gblnFrmDisp;
				// The call is queued rather than made directly, so the window finishes showing
				// before the blocking query runs.
				BeginInvoke(new Action(subデータ取得));
			}
		}

		//**************************************
		//データ取得（失敗はメッセージを出して gblnCancel=True）
		//**************************************
		private void subデータ取得()
		{
			// Forces the label to paint now, because the UI thread stays busy until the query
			// returns.
			Refresh();
			try
			{
				// Totals are fetched before detail; if the totals query throws, the detail query
				// is skipped and gdtbOutTableM keeps its old value.
				if (gblnGet合計)
				{
					gdtbOutTableT = fncTable取得("URTZT", mstr項目T, true);
				}
				if (gblnGet明細)
				{
					gdtbOutTableM = fncTable取得("URTZM", mstr項目M, false);
				}
			}
			catch (Exception ex)
			{
				gblnCancel = true;
				MessageBox.Show(ex.Message, Text);
			}
			// Every path sets OK here, failure included, so the caller must check gblnCancel
			// rather than the dialog result.
			DialogResult = DialogResult.OK;                              //Close() では窓管理下の Mono で ShowDialog が戻らないことがある
		}

		//**************************************
		//１テーブル取得
		//
		//引数
		//strTable   テーブル名
		//str項目    取得項目
		//blnTotal   True=URTZT（DKUBN あり） False=URTZM（KUBN 93,94 は gblnUrtzm_9394 の時のみ）
		//**************************************
		private DataTable fncTable取得(string strTable, string[] str項目, bool blnTotal)
		{
			DataTable dtbData = new DataTable();
			string strSql = "";

			// Example: {"TENPO","S_DATE"} yields SELECT TENPO AS "TENPO", S_DATE AS "S_DATE".
			for (int intI = 0; intI <= str項目.Length - 1; intI++)
			{
				// The quoted alias keeps the upper-case spelling as the DataTable column name;
				// PostgreSQL would otherwise fold the name to lower case.
				strSql = strSql + (intI == 0 ? "SELECT " : ", ") + str項目[intI] + " AS \"" + str項目[intI] + "\"";
			}
			// WHERE 1 = 1 lets every later condition begin with AND, whether or not any condition
			// came before it.
			strSql = strSql + " FROM " + strTable + " WHERE 1 = 1";

			// The command exists before the SQL is complete because fncWhere adds its parameters
			// to it while returning the matching text.
			using (NpgsqlCommand cmd = new NpgsqlCommand("", gcnnMate))
			{
				strSql = strSql + fncWhere(cmd, 1, "S_DATE");
				strSql = strSql + fncWhere(cmd, 18, "KUBN");
				if (blnTotal)
				{
					// Only URTZT filters on DKUBN; URTZM instead drops KUBN 93 and 94 unless
					// gblnUrtzm_9394 is set.
					strSql = strSql + fncWhere(cmd, 28, "DKUBN");
				}
				else if (!gblnUrtzm_9394)
				{
					strSql = strSql + " AND KUBN NOT IN (93, 94)";
				}
				if (gblnSort)
				{
					strSql = strSql + " ORDER BY S_DATE, REGNO, KUBN, DENP, GNO";
				}
				cmd.CommandText = strSql;
				using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
				{
					da.Fill(dtbData);
				}
			}
			return dtbData;
		}

		//範囲条件（パラメータ）
		private string fncWhere(NpgsqlCommand cmd, int intNo, string strColumn)
		{
			// An unset slot adds neither SQL text nor parameters.
			if (!gPara基本[intNo].blnWhereFlag)
			{
				return "";
			}
			// Parameter names come from the column, so S_DATE gives @S_DATE_F and @S_DATE_T; each
			// column can therefore be used only once per command.
			cmd.Parameters.AddWithValue(strColumn + "_F", gPara基本[intNo].lngFrom);
			cmd.Parameters.AddWithValue(strColumn + "_T", gPara基本[intNo].lngTo);
			// BETWEEN includes both ends, so From 1 and To 5 match 1 through 5.
			return " AND " + strColumn + " BETWEEN @" + strColumn + "_F AND @" + strColumn + "_T";
		}
	}
}
