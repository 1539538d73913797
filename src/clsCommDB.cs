/*
 * Gives the program its shared services: it loads and saves the initial settings as XML, opens the
 * PostgreSQL connection named in them, reads the server date and time, looks up message text by
 * number, and picks and writes an output file. pfc共通開始 must run first, because pfcDBOpen takes its
 * connection string from Xml初期設定, and later queries use the connection pfcDBOpen creates. The file
 * steps share fields: pfcCSV_Write_Main sets mstrCSV_Write_File_Name and mintCSV_Write_Status, and
 * pfcCSV_Write_Item writes to that name. Most methods report failure through return flags or
 * status fields; pfcGetSysdate and psb共通終了 let exceptions through.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Npgsql;
namespace clsCommDB
{
	//**************************************
	//共通ＤＢクラス
	//初期設定の読込・保存、ＤＢ接続、サーバー日付、メッセージ、ＣＳＶ書出し
	//
	//作成
	//2010/09/01
	//**************************************
	public class mclsCommDB
	{
		#region 変数
		/// <summary>
		/// A struct, so every entry is null until pfc共通開始 succeeds.
		/// </summary>
		public XmlData Xml初期設定;                                  //初期設定
		public NpgsqlConnection mcnnMate = new NpgsqlConnection();   //ＤＢコネクション

		public int gintSYS_TYPE = 0;                                 //1=システムフォルダ優先
		public string mstrSYSTEM_DIR = "";                           //システムフォルダ
		public string mstrPATH = "";                                 //プログラムパス
		/// <summary>
		/// Joined to mstrPATH by plain concatenation, so mstrPATH must supply the folder without a
		/// trailing separator.
		/// </summary>
		private string mstr初期設定_File = @"\INI\初期設定.xml";
		private Encoding Shift_JIS = Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// Created once and reused for both loading and saving.
		/// </summary>
		private XmlSerializer serializer = new XmlSerializer(typeof(XmlData));

		public int mintSYSDATE = 0;                                  //サーバー日付 yyyyMMdd
		public int mintSYSDATE_Time = 0;                             //サーバー時刻 HHmmss

		public string mstrMsg_1 = "";                                //メッセージ

		public string mstrCSV_Write_Title = "";                      //保存ダイアログ タイトル
		public string mstrCSV_Write_Path = "";                       //保存ダイアログ フォルダ
		public string mstrCSV_Write_Name = "";                       //保存ダイアログ ファイル名
		public string mstrCSV_Write_Filter = "";                     //保存ダイアログ フィルタ
		public string mstrCSV_Write_Filter_Chk = "";                 //拡張子チェック
		public string mstrCSV_Write_File_Name = "";                  //選択ファイル
		public int mintCSV_Write_Status = 0;                         //0=選択 1=キャンセル 2=拡張子エラー 9=エラー
		#endregion

		//**************************************
		//共通開始処理（初期設定の読込み）
		//
		//引数
		//pobj呼出元 未使用
		//
		//戻り値
		//True=正常 False=異常
		//**************************************
		public bool pfc共通開始(object pobj呼出元)
		{
			try
			{
				// Any read or XML error, a missing file included, returns false and leaves Xml初期設定
				// unchanged.
				using (StreamReader sr = new StreamReader(mstrPATH + mstr初期設定_File, Shift_JIS))
				{
					Xml初期設定 = (XmlData)serializer.Deserialize(sr);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		//**************************************
		//共通終了処理（初期設定の保存）
		//**************************************
		public void psb共通終了()
		{
			// Overwrites the whole file in Shift_JIS; errors are not caught here.
			using (StreamWriter sw = new StreamWriter(mstrPATH + mstr初期設定_File, false, Shift_JIS))
			{
				serializer.Serialize(sw, Xml初期設定);
			}
		}

		//**************************************
		//ＤＢ接続
		//
		//戻り値
		//True=接続 False=接続できない
		//**************************************
		public bool pfcDBOpen()
		{
			try
			{
				// Each call replaces the field with a new connection, so holders of the old
				// reference do not see the one opened here.
				mcnnMate = new NpgsqlConnection(Xml初期設定.Xmlオラクル);
				mcnnMate.Open();
				return true;
			}
			catch (Exception)
			{
				// A bad connection string and an unreachable server both end up here as false.
				return false;
			}
		}

		//**************************************
		//サーバー日付・時刻取得
		//**************************************
		public void pfcGetSysdate()
		{
			// Both values come from one statement, so they describe the same moment on the server
			// clock.
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT TO_CHAR(NOW(),'YYYYMMDD'), TO_CHAR(NOW(),'HH24MISS')", mcnnMate))
			using (NpgsqlDataReader dr = cmd.ExecuteReader())
			{
				dr.Read();
				// The text has no separators, so int.Parse yields yyyyMMdd directly; the time
				// loses its leading zero, so 09:05:07 becomes 90507.
				mintSYSDATE = int.Parse(dr.GetString(0));
				mintSYSDATE_Time = int.Parse(dr.GetString(1));
			}
		}

		//**************************************
		//メッセージ取得
		//
		//引数
		//pintMsgNo  メッセージ番号
		//pintMsgNo2 メッセージ番号（終）
		//
		//戻り値
		//True=あり（mstrMsg_1） False=なし
		//**************************************
		public bool FncGET_MSG(int pintMsgNo, int pintMsgNo2)
		{
			// Cleared first, so a failed lookup never leaves the previous message in place.
			mstrMsg_1 = "";
			try
			{
				using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT MSG1 FROM MSGMF WHERE MSGNO = @MSGNO", mcnnMate))
				{
					cmd.Parameters.AddWithValue("MSGNO", pintMsgNo);
					object obj = cmd.ExecuteScalar();
					// A missing row gives null and a NULL column gives DBNull; both count as no
					// message.
					if (obj == null || obj == DBNull.Value)
					{
						return false;
					}
					// Trailing blanks are removed from the stored text.
					mstrMsg_1 = obj.ToString().TrimEnd();
					return true;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		//**************************************
		//ＣＳＶ書出し ファイル選択
		//mintCSV_Write_Status 0=選択 1=キャンセル 2=拡張子エラー 9=エラー
		//**************************************
		public void pfcCSV_Write_Main()
		{
			try
			{
				using (SaveFileDialog dlg = new SaveFileDialog())
				{
					dlg.Title = mstrCSV_Write_Title;
					dlg.InitialDirectory = mstrCSV_Write_Path;
					dlg.FileName = mstrCSV_Write_Name;
					dlg.Filter = mstrCSV_Write_Filter;
					// Any result other than OK counts as cancel and keeps the previous file name.
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						mintCSV_Write_Status = 1;
						return;
					}
					mstrCSV_Write_File_Name = dlg.FileName;
				}
				// The compare ignores case, and the extension from Path.GetExtension includes the
				// dot, so ".csv" matches "DATA.CSV".
				if (string.Compare(Path.GetExtension(mstrCSV_Write_File_Name), mstrCSV_Write_Filter_Chk, true) != 0)
				{
					// The chosen name is already stored on this error, so callers must check the
					// status before writing.
					mintCSV_Write_Status = 2;
					return;
				}
				// Keeps the chosen folder so the next dialog opens there.
				mstrCSV_Write_Path = Path.GetDirectoryName(mstrCSV_Write_File_Name);
				mintCSV_Write_Status = 0;
			}
			catch (Exception)
			{
				mintCSV_Write_Status = 9;
			}
		}

		//**************************************
		//ＣＳＶ書出し １行
		//
		//引数
		//pstrPGMID  プログラムＩＤ
		//pblnAppend False=新規作成 True=追加
		//pstrData   書出し文字列
		//
		//戻り値
		//True=正常 False=書込みエラー
		//**************************************
		public bool pfcCSV_Write_Item(string pstrPGMID, bool pblnAppend, string pstrData)
		{
			try
			{
				// The file is opened and closed for each line: the first call passes pblnAppend
				// false to start the file, and later calls pass true; passing false again discards
				// the earlier lines.
				using (StreamWriter sw = new StreamWriter(mstrCSV_Write_File_Name, pblnAppend, Shift_JIS))
				{
					// The CRLF endings are set explicitly instead of following
					// Environment.NewLine.
					sw.NewLine = "\r\n";
					sw.WriteLine(pstrData);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		//**************************************
		//初期設定ＸＭＬ
		//**************************************
		public struct XmlData
		{
			public string Xml会社;
			public string Xml店舗;
			public string Xml名称;
			public string Xml端末;
			public string Xml端末名称;
			public string Xml担当者;
			public string Xml複数起動;
			public string Xmlオラクル;
			public string XmlCSV_READ_PATH;
			public string XmlCSV_READ_PATHLast;
			public string XmlCSV_READ_Last;
			public string XmlCSV_WRITE_PATH;
			public string XmlCSV_WRITE_PATHLast;
			public string XmlCSV_WRITE_Last;
			public string XmlEXCEL_PATH;
			public string XmlPDF_PATH;
			public string XmlLOG_PATH;
			public string XmlLOG;
			public string Xml端末Level;
			public string Xml担当Level;
			public string XmlメンテMode;
			public string Xml実行チェック;
			public string XmlSuperPassWord;
			public string XmlPrintNo;
			public string Xml検索;
			public string Xml処理店舗;
			public string Xmlプリンター;
			public string Xml週開始曜日;
			public string XmlTotalPage;
		}
	}
}
