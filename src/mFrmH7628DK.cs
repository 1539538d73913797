/*
 * Runs a customer sales management report from a hidden, disabled host form. Load opens the shared
 * services and database, reads the settings and a Shift_JIS screen-definition XML (writing a
 * default one when it is missing), and parses that XML into the module-level item, checkbox, radio
 * and header arrays; Shown then sets up the shared print-range dialog, wires its events and blocks
 * in ShowDialog. Function keys arrive through gFrmプリント範囲_Out, which for preview, print, PDF and
 * CSV first runs Fncプリント実行処理. That pipeline derives three yearly date ranges, loads customer join
 * dates, pulls sales and slip data through the shared monitor form, records each customer's
 * visits, and classifies sales and customer counts by how recently the customer last came,
 * accumulating them per shop and month in gdtbMain; it then adds yearly totals, sorts the table
 * and counts its rows. All working state lives in static fields of ModH7628DK_Main, so the steps
 * depend on running in the order the code calls them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Xml.Serialization;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Pdf;
namespace H7628DK
{
	/// <summary>
	/// Never appears as a usable window: InitializeComponent makes it 104x19 and disabled, with no
	/// taskbar entry or control box, so the user only sees the print-range dialog opened in Shown.
	/// Closing that dialog closes this form, which ends Application.Run.
	/// </summary>
	public class mFrmH7628DK : System.Windows.Forms.Form
	{

		#region  変数
		#region  コントロール配列用宣言
		#endregion

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// True only when Load opened the connection itself; FormClosed closes the connection only
		/// in that case and leaves a borrowed connection open.
		/// </summary>
		private bool mblnDBOpen = false;                             //DB使用中Flag True=開いている False=閉じている。
		/// <summary>
		/// Relative path that subXml_画面定義_Read appends to either the system directory or
		/// Application.StartupPath; it starts with a backslash so that plain string concatenation
		/// gives a full path.
		/// </summary>
		private string mstr画面定義_File = @"\INI\H7628DK_顧客売上管理表.xml"; //クラス変数
		/// <summary>
		/// Full path actually used, both for reading the definition and, when the file is missing,
		/// for writing the default one.
		/// </summary>
		private string mstrXml画面定義_File;                         //Class変数
		/// <summary>
		/// Used by both the reader and the writer, so a hand-edited definition file has to be saved
		/// as Shift_JIS for its Japanese labels to read back correctly.
		/// </summary>
		private System.Text.Encoding Shift_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// Holds the deserialized or default definition; a null result from Deserialize becomes
		/// default(XmlData), whose string fields are all null.
		/// </summary>
		public XmlData mXml画面定義;
		/// <summary>
		/// The public field names of XmlData become the XML element names, so renaming a field
		/// means existing definition files no longer supply its value.
		/// </summary>
		private XmlSerializer serializer = new XmlSerializer(typeof(XmlData));

		/// <summary>
		/// Row count from the last Fncプリント実行処理 run. Every output key in gFrmプリント範囲_Out goes ahead
		/// only when it is above zero. It is reset to zero at the start of each run, so a cancelled
		/// fetch blocks output.
		/// </summary>
		decimal mdecRec_Cnt = 0;
		decimal mdecRec_Cnt_M = 0;
		decimal mdecRec_Cnt_T = 0;

		NnsTextBox.NnsTextBox mTxtBox;                               // フォーカスが当たっていたTextBoxのTag値を保存する
		int mintTag = 0;

		/// <summary>
		/// Raw command-line text from Interaction.Command. subXml_to_項目Data splits it on commas
		/// into gudtCommandData, so Load has to capture it before the definition is read.
		/// </summary>
		string mstrCommand;                                           //引継ぎコマンド
		/// <summary>
		/// Index of the control that last got focus; gFrmプリント範囲_Got ignores a repeat of the same
		/// index. Load seeds it with the season field's tag, so the first focus on that field after
		/// startup is ignored.
		/// </summary>
		int mintBakGot_e = 0;                                         //得たフォーカス退避
		//自由選択Flag店舗
		bool mblnTenpoFree_Get = false;
		/// <summary>
		/// Set once the season picker has been opened, so later focus on that field does not open
		/// it again.
		/// </summary>
		bool mblnkisetFree_Get = false;
		#endregion


		/// <summary>
		/// Windows Forms needs a single-threaded apartment on its UI thread. Application.Run
		/// returns when this hidden form closes, which Shown does after the print-range dialog is
		/// dismissed.
		/// </summary>
		[STAThread()]
		public static void Main()
		{
            Application.Run( new mFrmH7628DK() );
        }

		/// <summary>
		/// Load, Shown and FormClosed drive the whole program. Load runs first, Shown follows once
		/// Load has finished, and FormClosed runs after Close is called from Shown or from the F1
		/// handler.
		/// </summary>
		public mFrmH7628DK()
		{
			this.Load += new System.EventHandler(mFrmH7628DK_Load);
			this.FormClosed += new FormClosedEventHandler(mFrmH7628DK_FormClosed);
			this.Shown += new System.EventHandler(FrmH7628DK_Shown);
			InitializeComponent();
		}

		/// <summary>
		/// Standard designer disposal: components is released only on an explicit dispose, and then
		/// the base form frees its own resources.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up only the host form: disabled, a 104x19 client area, and no icon, taskbar entry,
		/// control box or minimize/maximize boxes, so it stays out of the way while the dialog
		/// runs. No child controls are added.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			//mFrmH7628DK
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ClientSize = new System.Drawing.Size(104, 19);
			this.ControlBox = false;
			this.Enabled = false;
			this.ForeColor = System.Drawing.Color.White;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mFrmH7628DK";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "";
			this.TransparencyKey = System.Drawing.Color.White;
			this.ResumeLayout(false);

		}

		//**************************************
		//クラス解放用
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/01
		//**************************************

		
		private void mFrmH7628DK_FormClosed(Object pSender,FormClosedEventArgs pEvent)
        {
			//終了処理
			ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml担当者 = Strings.Format(ModH7628DK_Main.glngIni担当者, "00000");
			// Together with the line above, writes the session's staff number, its level and the
			// last CSV folder back into the shared settings object before the common shutdown
			// routine runs. The staff number is padded to five digits, so 42 is stored as "00042".
			// subＣＳＶ書出処理 updates the CSV folder only after a successful export.
			ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml担当Level = Strings.Format(ModH7628DK_Main.gintIni担当Level, "0");
			ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast = ModH7628DK_Main.gstrIniCSV_WRITE_PATHLast;
			ModH7628DK_Main.gobjCommDB.psb共通終了();

			// Closes the connection only when Load opened it. A connection taken over from
			// ModH7628DK_Main.mcnnMate is left open.
			if (mblnDBOpen)
			{
				ModH7628DK_Main.gobjCommDB.mcnnMate.Close();
			}
			//クラス解放
			ModH7628DK_Main.gobjCommDB = null;                           //CommDBクラス
			ModH7628DK_Main.gobjTenpo = null;                            //店舗クラス
			ModH7628DK_Main.gobjDbnri = null;                            //DB他オペクラス
			ModH7628DK_Main.gobjBunri = null;                            //分類クラス
			ModH7628DK_Main.gobjBumon = null;                            //部門クラス
			ModH7628DK_Main.gobjTanto = null;                            //担当者クラス
			ModH7628DK_Main.gobjSiire = null;                            //仕入会社クラス
			ModH7628DK_Main.gobjMaker = null;                            //メーカークラス
			ModH7628DK_Main.gobjRegmf = null;                            //レジマスタクラス
			ModH7628DK_Main.gobjSystm = null;                            //システム
			ModH7628DK_Main.gobjClass = null;                            //クラス変換
			ModH7628DK_Main.gFrmMs_Get = null;                           //マスタファインダ共用
			ModH7628DK_Main.gFrm集計明細 = null;                         //集計自由共用フォーム
			ModH7628DK_Main.gFrmモニター明細 = null;                     //業集計（明細）表、取得明細漢詩、個別在庫
			ModH7628DK_Main.gFrmプリント範囲 = null;
		}

		#region 起動時処理
		////**************************************
		////起動時処理
		////
		////引数
		////なし
		////
		////戻り値
		////なし
		////
		////作成
		////2010/09/01
		////**************************************
		private void mFrmH7628DK_Load(Object pSender,EventArgs pEvent)
        {
			//画面起動毎に行う処理
			
            //プログラムの実行バージョンを格納
            ModH7628DK_Main.gstrVER = "Ver " + this.ProductVersion;

            //プログラムパス格納
            ModH7628DK_Main.gstrAPL_PATH = Application.StartupPath;
            // Gives the startup folder to the common object before its start routine is called.
            ModH7628DK_Main.gobjCommDB.mstrPATH = ModH7628DK_Main.gstrAPL_PATH;

			// If the common start routine returns false, the program shows a message and ends at
			// once with ProjectData.EndApp; the return stops the rest of Load in case control
			// comes back.
			if (ModH7628DK_Main.gobjCommDB.pfc共通開始(null) == false)
			{
				Interaction.MsgBox("プログラム開始できませんでした。強制終了いたします。", Constants.vbOKOnly, null);
				ProjectData.EndApp();
                return;
			}
			// Reuses the module connection when it is already open. Otherwise a new connection is
			// opened through the common object and mblnDBOpen records that this form owns it, so
			// FormClosed will close it. Either way, the common object and the module field end up
			// referring to the same connection.
			if (ModH7628DK_Main.mcnnMate.State == ConnectionState.Closed)
			{
				if (ModH7628DK_Main.gobjCommDB.pfcDBOpen() == false)
				{
					Interaction.MsgBox("データベースに接続できませんでした。強制終了いたします。", Constants.vbOKOnly, null);
					ProjectData.EndApp();
                    return;
				}
				else
				{
					// Stores the newly opened connection in the module field as well.
					ModH7628DK_Main.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
					mblnDBOpen = true;
				}
			}
			else
			{
				// Borrowed connection: the common object uses it, and mblnDBOpen stays false so
				// this form does not close it.
				ModH7628DK_Main.gobjCommDB.mcnnMate = ModH7628DK_Main.mcnnMate;
				mblnDBOpen = false;
			}

			//各クラスにDBコネクション渡し
			ModH7628DK_Main.gobjTenpo.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			// This line and the ones around it hand the single connection chosen above to every
			// helper class and shared form, so all their queries go through it. Every one of these
			// globals has to exist already, because assigning through a null reference throws.
			ModH7628DK_Main.gobjDbnri.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjBunri.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjBumon.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjTanto.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjSiire.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjMaker.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjSyohn.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjKmf.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjClass.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjRegmf.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gobjSystm.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gFrmMs_Get.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gFrm集計明細.gcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gFrmモニター明細.gcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;
			ModH7628DK_Main.gFrmプリント範囲.mcnnMate = ModH7628DK_Main.gobjCommDB.mcnnMate;


			// Gives each helper the same common-object instance, so any state set on gobjCommDB is
			// visible to all of them.
			ModH7628DK_Main.gobjTenpo.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjDbnri.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjBunri.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjBumon.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjTanto.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjSiire.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjMaker.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjRegmf.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjSystm.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjSyohn.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjKmf.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gobjClass.mobjcommDB = ModH7628DK_Main.gobjCommDB;
			ModH7628DK_Main.gFrmプリント範囲.gobjCommDB = ModH7628DK_Main.gobjCommDB;

			//日付取得
			ModH7628DK_Main.gobjCommDB.pfcGetSysdate();
			// pfcGetSysdate fills mintSYSDATE and mintSYSDATE_Time on the common object, and those
			// values are copied here as the run's start date and time.
			ModH7628DK_Main.gintSTART_Date = ModH7628DK_Main.gobjCommDB.mintSYSDATE;
			ModH7628DK_Main.gintSTART_Time = ModH7628DK_Main.gobjCommDB.mintSYSDATE_Time;

			//初期値取得
			ModH7628DK_Main.gintIni会社     = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml会社);
			// Copies the settings loaded by the common start routine into module fields.
			// Conversions.ToInteger, ToLong and ToBoolean throw on text they cannot convert, so
			// every numeric setting must hold number text and the check flag must hold Boolean or
			// number text, or Load fails here.
			ModH7628DK_Main.gintIni店舗     = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml店舗);
			ModH7628DK_Main.gstrIni名称     =  ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml名称;
			ModH7628DK_Main.gintIni端末     = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml端末);
			ModH7628DK_Main.gstrIni端末名称 =  ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml端末名称;
			ModH7628DK_Main.glngIni担当者   = Conversions.ToLong(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml担当者);
            ModH7628DK_Main.gintIni複数起動 = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml複数起動);
            ModH7628DK_Main.gstrIniオラクル =  ModH7628DK_Main.gobjCommDB.Xml初期設定.Xmlオラクル;
			ModH7628DK_Main.gstrIniCSV_READ_PATH = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_PATH;
			ModH7628DK_Main.gstrIniCSV_READ_PATHLast = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_PATHLast;
			ModH7628DK_Main.gintIniCSV_READ_Last    = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_READ_Last);
			// For writing, subＣＳＶ書出処理 starts in PATHLast when CSV_WRITE_Last is 1 and in PATH
			// otherwise.
			ModH7628DK_Main.gstrIniCSV_WRITE_PATH = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATH;
			ModH7628DK_Main.gstrIniCSV_WRITE_PATHLast = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast;
			ModH7628DK_Main.gintIniCSV_WRITE_Last    = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlCSV_WRITE_Last);
			ModH7628DK_Main.gstrIniEXCEL_PATH    =  ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlEXCEL_PATH;
			ModH7628DK_Main.gstrIniPDF_PATH = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlPDF_PATH;
			ModH7628DK_Main.gstrIniLOG_PATH = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlLOG_PATH;
			ModH7628DK_Main.gstrIniLOG = ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlLOG;
			ModH7628DK_Main.gintIni端末Level = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml端末Level);
			ModH7628DK_Main.gintIni担当Level = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml担当Level);
			ModH7628DK_Main.gintIniメンテMode = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlメンテMode);
			ModH7628DK_Main.gblnIni実行chk = Conversions.ToBoolean(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml実行チェック);
			ModH7628DK_Main.gintIniSuperPassWord = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlSuperPassWord);
			ModH7628DK_Main.gintIniPrintNo = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlPrintNo);
			ModH7628DK_Main.gintIni検索 = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml検索);
			ModH7628DK_Main.gintIni処理店舗 = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml処理店舗);
			ModH7628DK_Main.gstrIniプリンター = ModH7628DK_Main.gobjCommDB.Xml初期設定.Xmlプリンター;
			// The week start day read here is handed to the date-management object at the start of
			// every report run.
			ModH7628DK_Main.gintIni週開始曜日 = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.Xml週開始曜日);
			ModH7628DK_Main.gintIniTotalPage = Conversions.ToInteger(ModH7628DK_Main.gobjCommDB.Xml初期設定.XmlTotalPage);

			//引継ぎ情報を格納
			mstrCommand = Interaction.Command();

			//*****************
			//画面定義XMLファイルの読込み処理
			//*****************
			subXml_画面定義_Read();
			// subXml_画面定義_Read closes the form when the definition cannot be parsed; returning
			// here keeps Load from working on a disposed form.
			if (this.IsDisposed)
			{
				return;                                                  //画面定義エラーで終了済み
			}

			//システム会社初期値取得
			ModH7628DK_Main.gobjSystm.subシステム_Clear_All();
			// Loads the system master row for the configured company: slot 0 is cleared, given the
			// company key and then filled. That yields the fiscal-year start (期首) and closing day
			// (締日), which each report run later hands to the date-management object.
			ModH7628DK_Main.gobjSystm.mudtSYSTM[0].mintKAISYA = ModH7628DK_Main.gintIni会社;
			ModH7628DK_Main.gobjSystm.fncシステム_get();
			ModH7628DK_Main.gint期首 = ModH7628DK_Main.gobjSystm.mudtSYSTM[0].mintHAJIME;
			ModH7628DK_Main.gint締日 = ModH7628DK_Main.gobjSystm.mudtSYSTM[0].mintSIME;
			//ワ－クテーブルのクリア
			subMainDataTable_Set();
			subKYAKUDataTable_Set();
			subKMFDataTable_Set();
			subWorkDataTable_Set();
			subBumonCDataTable_set();
			// The department table is filled only after its schema exists. Fnc部門区分２_Get loads the
			// department-to-区分2 mapping that FncBumonCheck reads when counting customers.
			ModH7628DK_Main.gdtbBumonC.Clear();
			ModH7628DK_Main.gobjBumon.mintKaisya = ModH7628DK_Main.gintIni会社;
			ModH7628DK_Main.gobjBumon.Fnc部門区分２_Get(ref ModH7628DK_Main.gdtbBumonC);

			mintBakGot_e = Frmプリント範囲.mFrmプリント範囲.季節Tag;

		}
		#endregion

		#region 初期処理
		/// <summary>
		/// Runs once after Load: wires the dialog's events to handlers in this form, shares the
		/// parsed definition arrays with it, fills its header and function-key panels and applies
		/// the command-line default. It then blocks in ShowDialog; when the dialog returns, this
		/// form closes itself, which ends Application.Run.
		/// </summary>
		private void FrmH7628DK_Shown(object sender,System.EventArgs e)
		{
			int intI = 0;
			if (this.IsDisposed)
			{
				return;                                                  //Load で終了済み（Mono は閉じた後も Shown を起こす）
			}
			//='*************************************************
			//='    Form固有イベント
			//='*************************************************
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_ShownGo += gFrmプリント範囲_ShownGo;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Disp_New_Go += gFrmプリント範囲_Disp_New_Go;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Out += gFrmプリント範囲_Out;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_TxtIn += gFrmプリント範囲_TxtIn;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Lost += gFrmプリント範囲_Lost;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Got += gFrmプリント範囲_Got;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Txtchg += gFrmプリント範囲_TxtChg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Rbn1Chg += gFrmプリント範囲_Rbn1Chg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Rbn2Chg += gFrmプリント範囲_Rbn2Chg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Rbn3Chg += gFrmプリント範囲_Rbn3Chg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Chk1Chg += gFrmプリント範囲_Chk1Chg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Chk2chg += gFrmプリント範囲_Chk2Chg;
			ModH7628DK_Main.gFrmプリント範囲.Frmプリント範囲_Chk3chg += gFrmプリント範囲_Chk3Chg;
			ModH7628DK_Main.gFrmプリント範囲.mstr画面定義_File = mstr画面定義_File;

			// The range form uses the module's arrays by reference, so later parsing changes are
			// visible to it.
			ModH7628DK_Main.gFrmプリント範囲.gudtCommandData = ModH7628DK_Main.gudtCommandData;

			ModH7628DK_Main.gFrmプリント範囲.gudtチェックボックス項目Data = ModH7628DK_Main.gudtチェックボックス項目Data;

			ModH7628DK_Main.gFrmプリント範囲.gudtラジオボックス項目Data = ModH7628DK_Main.gudtラジオボックス項目Data;

			ModH7628DK_Main.gFrmプリント範囲.gudt項目Data = ModH7628DK_Main.gudt項目Data;

			// Item 0 is the title line, and its Memo1 field holds the report title, trimmed on the
			// right here. The same title, with its spaces removed, later names the CSV and PDF
			// files.
			ModH7628DK_Main.gHeaderTitle = Strings.RTrim(ModH7628DK_Main.gudt項目Data[0].mstrMemo1);


			//テキストbox・ファンクション初期化処理
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_Init();
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[0] = ModH7628DK_Main.gHeaderTitle;
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[1] = ModH7628DK_Main.gstrPGMID;
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[2] = ModH7628DK_Main.gstrVER;
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[3] = "店舗番号:";
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[4] = Strings.Format(ModH7628DK_Main.gintIni店舗, "####0");
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[5] = "端末番号:";
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[6] = Strings.Format(ModH7628DK_Main.gintIni端末, "####0");
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[7] = "担当者:";
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[8] = Strings.Format(ModH7628DK_Main.glngIni担当者, "####0");
			// Slot 11 takes the printer name only when the definition supplies a non-blank one;
			// otherwise it keeps whatever mcntHP_Init left there.
			if (Strings.Len(Strings.Trim(this.mXml画面定義.Xmlプリンター)) > 0)
			{
				ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[11] = this.mXml画面定義.Xmlプリンター;
			}
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_Disp();
			// mcntFP_Init resets the function panel. For each key, parallel arrays hold the enable
			// flag, key label, button text and background and text colours. Keys 13 and 17 are
			// labelled "F1 " and "F5 " and carry the staff and settings buttons.
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFP_Init();
			//ユーザーー定義ファンクションキー
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[0] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[1] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[1] = "F1";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[1] = "終了";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[1] = Color.LightCoral;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[1] = Color.Black;
			// F3 is defined here but starts with its panel flag off.
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[3] = false;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[3] = "F3";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[3] = "中止";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[3] = Color.LightPink;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[3] = Color.Red;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[5] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[5] = "F5";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[5] = "表示";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[5] = ModH7628DK_Main.gcolB表示;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[5] = ModH7628DK_Main.gcolF表示;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[6] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[6] = "F6";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[6] = "即印字";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[6] = ModH7628DK_Main.gcolB即印字;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[6] = ModH7628DK_Main.gcolF即印字;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[7] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[7] = "F7";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[7] = "ＰＤＦ";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[7] = ModH7628DK_Main.gcolBＰＤＦ;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[7] = ModH7628DK_Main.gcolFＰＤＦ;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[8] = true;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[8] = "F8";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[8] = "ＣＳＶ";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[8] = ModH7628DK_Main.gcolBＣＳＶ;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[8] = ModH7628DK_Main.gcolFＣＳＶ;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[13] = false;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[13] = "F1 ";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[13] = "担当者";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[13] = Color.LightGray;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[13] = Color.Black;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[17] = false;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrL_NAME[17] = "F5 ";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrB_NAME[17] = "設定";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolBColor[17] = Color.LightGray;
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPcolFColor[17] = Color.Black;
			//各コントロールの使用有無の設定
			for (intI = 1; intI <= 24; intI++)
			{
				// Copies the panel's enable flags for keys 1 to 24 into the dialog's Fkey array
				// before the panel is drawn.
				ModH7628DK_Main.gFrmプリント範囲.Fkey[intI] = ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintF_FUNC[intI];
			}
			// Mode 1 redraws the function keys; elsewhere in this form, mode 5 shows the message
			// text and mode 6 the progress bar.
			ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(1);
			//ChkをCancelで落とした場合Return
			ModH7628DK_Main.gFrmプリント範囲.mblnChk_Cancel = false;

			//=担当者番号表示
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[8] = Strings.Format(ModH7628DK_Main.glngIni担当者, "00000");
			// Shows the staff number again, now padded to five digits, so 42 appears as "00042"
			// instead of the "42" written earlier.
			ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_Disp();

			//初期表示時にテキストフォーカスが当たるパターンの場合
			ModH7628DK_Main.gFrmプリント範囲.PblnRbn2_Date_Syori = false;

			//ファンクションキー使用／不使用
			ModH7628DK_Main.gFrmプリント範囲.Fkey[1] = true;
			// These assignments run after the copy loop and enable keys 1, 3, 5, 6, 7, 8, 13 and
			// 17 regardless of the panel flags, so Fkey ends up true for 3, 13 and 17 even though
			// their panel flags were set false. subFkey_Function then applies the array.
			ModH7628DK_Main.gFrmプリント範囲.Fkey[3] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[5] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[6] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[7] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[8] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[13] = true;
			ModH7628DK_Main.gFrmプリント範囲.Fkey[17] = true;
			ModH7628DK_Main.gFrmプリント範囲.subFkey_Function();

			// Applies the command-line default to radio group 2 before the dialog is shown.
			subCommand_処理();

			// Blocks until the dialog closes, normally through F1 in gFrmプリント範囲_Out; this form
			// stays disabled behind it the whole time.
			ModH7628DK_Main.gFrmプリント範囲.ShowDialog();
			this.Enabled = true;                                         //無効のままでは Mono が閉じない
			Close();
			// Once this reference is cleared, gFrmプリント範囲_Lost returns early for any focus event
			// raised afterwards.
			ModH7628DK_Main.gFrmプリント範囲 = null;
		}
		#endregion

		#region 引き継ぎコマンド処理
		////**************************************
		////引き継ぎコマンド処理
		////
		////引数
		////なし
		////
		////戻り値
		////なし
		////**************************************
		private void subCommand_処理()
		{
			//補足情報
			Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] wkuudtラジオボックス = ModH7628DK_Main.gFrmプリント範囲.gudtラジオボックス項目Data;
			// Acts only when radio group 2 is in use; the first command-line field picks that
			// group's initial option. Empty, non-numeric or zero text selects option 6, and so
			// does any number outside 1 to 6, while 1 to 6 select that option, so "3" sets
			// mblnchkNm3_Chk. The flag is set in addition to any option the definition already
			// marked with value 2.
			if (wkuudtラジオボックス[2].mintFlag == 1)
			{
				if (Strings.Len(ModH7628DK_Main.gudtCommandData[1].mstrCommand) == 0)
				{
					wkuudtラジオボックス[2].mblnchkNm6_Chk = true;
				}
				else if (!Information.IsNumeric(ModH7628DK_Main.gudtCommandData[1].mstrCommand))
				{
					wkuudtラジオボックス[2].mblnchkNm6_Chk = true;
				}
				else if (Conversions.ToInteger(ModH7628DK_Main.gudtCommandData[1].mstrCommand) == 0)
				{
					wkuudtラジオボックス[2].mblnchkNm6_Chk = true;
				}
				else
				{
					// IsNumeric has already ruled out non-numeric text before ToInteger runs here.
					// The default branch covers numbers such as 7 or -1.
					switch (Conversions.ToInteger(ModH7628DK_Main.gudtCommandData[1].mstrCommand))
					{
						case 1:
							wkuudtラジオボックス[2].mblnchkNm1_Chk = true;
							break;
						case 2:
							wkuudtラジオボックス[2].mblnchkNm2_Chk = true;
							break;
						case 3:
							wkuudtラジオボックス[2].mblnchkNm3_Chk = true;
							break;
						case 4:
							wkuudtラジオボックス[2].mblnchkNm4_Chk = true;
							break;
						case 5:
							wkuudtラジオボックス[2].mblnchkNm5_Chk = true;
							break;
						case 6:
							wkuudtラジオボックス[2].mblnchkNm6_Chk = true;
							break;
						default:
							wkuudtラジオボックス[2].mblnchkNm6_Chk = true;
							break;
					}
				}
			}
		}
		#endregion

		#region XML処理
		//**************************************
		//画面定義XMLファイルの読込み処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/15
		//**************************************
		private void subXml_画面定義_Read()
		{

			// Chooses where the file lives. With system type 1 the system directory is tried first
			// and the application folder is the fallback; any other type uses the application
			// folder only. The chosen path may still not exist, which leads to the branch that
			// writes the defaults.
			clsCommDB.mclsCommDB wclsCom = ModH7628DK_Main.gobjCommDB;

			if (wclsCom.gintSYS_TYPE == 1)
			{
				//ファイルパス格納
				mstrXml画面定義_File = wclsCom.mstrSYSTEM_DIR + this.mstr画面定義_File;

				if (!File.Exists(mstrXml画面定義_File))
				{
					this.mstrXml画面定義_File = ModH7628DK_Main.gstrAPL_PATH + this.mstr画面定義_File;
				}
			}
			else
			{
				//ファイルパス格納
				mstrXml画面定義_File = ModH7628DK_Main.gstrAPL_PATH + this.mstr画面定義_File;
			}

			wclsCom = null;

			//ファイルを開く
			if (File.Exists(this.mstrXml画面定義_File))
			{

				// Opened outside the try block, so a failure to open the file propagates to Load
				// instead of reaching the error message below.
				StreamReader sr = new StreamReader(this.mstrXml画面定義_File, Shift_JIS);

				//XMLファイルから読み込み、逆シリアル化する
				try
				{
					// Any exception during deserialization, or during the conversion into item
					// data that follows, ends up in the catch. Typical causes are a field missing
					// from the file or non-numeric text in a number slot.
					object wkobjXml = serializer.Deserialize(sr);
					mXml画面定義 = wkobjXml == null ? default(XmlData) : (XmlData)wkobjXml;

					sr.Close();
					//項目定義変換処理
					subXml_to_項目Data();

				}
				catch (Exception)
				{
					//メッセージの取得
					clsCommDB.mclsCommDB wclsCom2 = ModH7628DK_Main.gobjCommDB;
					// Message 90 is fetched from the common message store; if it cannot be fetched
					// nothing is shown, but the form still closes.
					if (wclsCom2.FncGET_MSG(90, 90) == true)
					{
						Interaction.MsgBox(wclsCom2.mstrMsg_1, Constants.vbOKOnly, null);
					}
					wclsCom2 = null;
					//処理強制終了
					sr.Close();
					this.Enabled = true;                                 //無効のままでは Mono が閉じない
					// Load checks IsDisposed as soon as this method returns and stops there.
					Close();
				}
			}
			else
			{

				//XMLファイルがない時の処理
				subXML_NoFile();
				//項目定義変換処理
				subXml_to_項目Data();


			}
		}

		//**************************************
		//XMLファイルがない時の処理
		//XMLファイルの作成
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/15
		//**************************************
		private void subXML_NoFile()
		{
			//画面定義XMLの項目初期設定
			mXml画面定義.Xml名称                   = "Dummy,Name           ,Flag,Key,PosX,PosY,Inde,Tabs,Home,Order,Note,NoteContents          ,ToTxtFlag,InitFrom,     InitTo       ,NnsMaxByte,CopyFlag,Memo1                                                      ,Meno2             ,";
			// Each item string is one comma list whose field 0 is a filler, so the real fields
			// start at index 1 and line up with the column names listed in Xml名称 above. Those are
			// Name, Flag, Key, PosX, PosY, Inde, Tabs, Home, Order, Note, NoteContents, ToTxtFlag,
			// InitFrom, InitTo, NnsMaxByte, CopyFlag, Memo1 and Meno2, which sub各項目定義変換処理 reads as
			// indexes 1 to 18. The title line's Memo1 holds the report title.
			mXml画面定義.Xmlタイトル               = "Dummy,           ,0000,000,0000,0000,0000,0000,0999,00000,0000,                      ,000000000,0000000000000,0000000000000,0000000000,00000000,顧客売上管理表                                    　   ,                  ,";
            mXml画面定義.Xml店舗           = "Dummy,対象店舗*:　　 ,0010,003,0220,0150,0001,0001,0003,00001,0000,店舗                  ,000000000,0000000000000,0000000099999,0000000005,00000001,店舗を設定してください。　０－９９９９９                   ,                  ,";
			mXml画面定義.Xml年月           = "Dummy,基準年月*:     ,0001,000,0220,0200,0002,0000,0900,00000,0002,年月                  ,000000000,0000000000000,0000000999999,0000000008,00000000,年月を設定してください。                                   ,                  ,";
			mXml画面定義.Xml日付           = "Dummy,基準日付*:     ,0000,001,0220,0200,0000,0000,0900,00000,0002,日付                  ,000000000,0000000000000,0000099999999,0000000010,00000000,適用日付を設定してください。                                   ,                  ,";
			mXml画面定義.Xml大分類         = "Dummy,大分類*:     ,0000,004,0220,0265,0000,0000,0007,00000,0000,大分類                ,000000001,0000000000000,0000000009999,0000000004,00000001,大分類を設定してください。　０－９９９９                   ,                  ,";
			mXml画面定義.Xml分類           = "Dummy,分類*:         ,0000,005,0220,0265,0000,0000,0006,00000,0000,分類                  ,000000001,0000000000000,0000000009999,0000000004,00000001,分類を設定してください。　０－９９９９                     ,                  ,";
			mXml画面定義.Xml部門           = "Dummy,部門*:      　 ,0000,006,0220,0230,0000,0000,0005,00001,0000,部門                  ,000000001,0000000000000,0000000009999,0000000004,00000001,部門を設定してください。　０－９９９９                     ,                  ,";
			mXml画面定義.Xml仕入先         = "Dummy,仕入先*:     ,0000,007,0220,0386,0000,0000,0008,00001,0000,仕入先                ,000000001,0000000000000,0000000999999,0000000006,00000001,仕入先を設定してください。　０－９９９９９９               ,                  ,";
			mXml画面定義.Xmlメーカー       = "Dummy,メーカー*: ,0000,008,0220,0365,0000,0000,0009,00001,0000,メーカー              ,000000001,0000000000000,0000999999999,0000000009,00000001,メーカーを設定してください。　０－９９９９９９９９９       ,                  ,";
			mXml画面定義.Xml商品           = "Dummy,商品*:         ,0000,010,0220,0415,0000,0000,0101,00001,0000,商品　　              ,000000001,0000000000000,9999999999999,0000000013,00000001,商品を設定してください。　０－９９９９９９９９９           ,                  ,";
            mXml画面定義.Xml得意先         = "Dummy,得意先*:     ,0000,012,0220,0554,0000,0000,0022,00001,0000,得意先　              ,000000001,0000000000000,0000000999999,0000000005,00000001,得意先を設定してください。　０－９９９９９９９９９         ,                  ,";
            mXml画面定義.Xml担当者         = "Dummy,担当者*:   　,0000,011,0220,0234,0000,0000,0014,00001,0000,担当者　　            ,000000001,0000000000000,0000000099999,0000000005,00000001,担当者を設定してください。　０－９９９９９９９９９         ,                  ,";
            mXml画面定義.Xmlクラス         = "Dummy,   端数切上 :,0000,000,0220,0455,0000,0000,0000,00001,0001,1=なし 2=10円単位 3=100円単位     ,000000000,0000000000001,0000000009999,0000000001,00000001,端数切上げを設定してください。　１，２，３     ,                  ,";
			mXml画面定義.Xml委託           = "Dummy,割引率％ : 　　,0000,000,0220,0430,0000,0000,0999,00001,0000,　　                  ,000000000,0000000000000,0000000000000,0000000005,00000000,割引率を設定してください。　             　　　,                  ,";
			mXml画面定義.Xmlレポート       = "Dummy,売単価 : 　,0000,015,0220,0505,0000,0000,0000,00001,0000,レポート　            ,000000000,0000000000000,0000000009999,0000000007,00000001,売単価を設定してください。　０－９９９９  　　       ,                  ,";
			mXml画面定義.Xmlレジ           = "Dummy,レジ番号 :     ,0000,020,0220,0430,0000,0000,0999,00001,0000,レジ番号　            ,000000001,0000000000000,0000000009999,0000000004,00000001,レジ番号を設定してください。　０－９９９９  　　      　　 ,                  ,";
			// 品番 uses blank and letter text for its From and To values, which is why sub各項目定義変換処理
			// keeps items 16, 25 and 26 as strings; converting "zzzzzzzzzzzzzzz" to a number would
			// throw.
			mXml画面定義.Xml品番           = "Dummy,品番*: 　　　　,0000,021,0220,0436,0000,0000,0030,00001,0000,品番番号　            ,000000001,           ,zzzzzzzzzzzzzzz,0000000015,00000001,品番を設定してください。　　　　　　　　　　　　     　　  ,                  ,";
			mXml画面定義.Xmlカラー         = "Dummy,カラー*: 　　,0000,021,0220,0436,0000,0000,1308,00001,0000,カラー　　            ,000000001,0000000000000,0000000000999,0000000003,00000001,カラー番号を設定してください。　　　　　　　　　　　　     ,                  ,";
			mXml画面定義.Xmlサイズ         = "Dummy,サイズ*: 　　,0000,021,0220,0486,0000,0000,1306,00001,0000,サイズ                ,000000001,0000000000000,0000000009999,0000000003,00000001,サイズ番号を設定してください。　　　　　　　　　　　　     ,                  ,";
			mXml画面定義.Xml季節           = "Dummy,対象季節*:     ,0000,021,0220,0250,0000,0000,1303,00001,0000,シーズン              ,000000001,0000000000000,0000000009999,0000000004,00000001,季節番号を設定してください。　　　　　　　　　　　　   ,                  ,";
            mXml画面定義.Xml年月日         = "Dummy,  仕入期間*: ,0000,001,0220,0280,0000,0000,0900,00001,0002,年月日                ,000000001,0000000000000,0000099999999,0000000008,00000000,仕入対象期間を設定してください。                                 ,                  ,";
            mXml画面定義.Xml年月日２       = "Dummy,売上期間*: ,0000,001,0220,0265,0000,0000,0900,00000,0002,年月日                ,000000001,0000000000000,0000099999999,0000000008,00000000,売上対象期間を設定してください。                                 ,                  ,";
            mXml画面定義.Xml年月日３       = "Dummy,年月日３*: ,0000,001,0220,0486,0000,0000,0900,00000,0002,年月日                ,000000001,0000000000000,0000099999999,0000000008,00000000,年月日を設定してください。                                 ,                  ,";
            mXml画面定義.Xml年月日４       = "Dummy,年月日４*: ,0000,001,0220,0536,0000,0000,0900,00000,0002,年月日                ,000000001,0000000000000,0000099999999,0000000008,00000000,年月日を設定してください。                                 ,                  ,";
            mXml画面定義.Xml年月日５       = "Dummy,年月日５*: ,0000,001,0220,0536,0000,0000,0900,00000,0002,年月日                ,000000001,0000000000000,0000099999999,0000000008,00000000,年月日を設定してください。                                 ,                  ,";

            mXml画面定義.Xml店舗１         = "Dummy,店舗ｸﾞﾙｰﾌﾟ : ,0000,000,0220,0130,0000,0000,0000,00001,0001,0=個店 1=ｸﾞﾙｰﾌﾟA 2=ｸﾞﾙｰﾌﾟB 3=ｸﾞﾙｰﾌﾟC 4=全店         ,000000000,0000000000000,0000000099999,0000000005,00000001,店舗グループを設定してください。　０－４                   ,                  ,";
            mXml画面定義.Xmlテンダー       = "Dummy,テンダー*: ,0000,003,0220,0450,0000,0000,1307,00001,0000,テンダー              ,000000001,0000000000000,0000000000999,0000000003,00000000,テンダーを設定してください。　０－９９９                   ,                  ,";
            mXml画面定義.Xmlカラー名称     = "Dummy,カラー名称 :,0000,012,0270,0353,0000,0000,0000,00000,0000,                   ,000000000, ,zzzzzzzzzz,0000000010,00000001,カラー名称を設定してください。　                               ,                  ,";
            mXml画面定義.Xmlサイズ名称     = "Dummy,サイズ名称 :,0000,013,0270,0378,0000,0000,0000,00000,0000,                   ,000000000, ,zzzzzzzzzz,0000000010,00000001,サイズ名称を設定してください。　                               ,                  ,";

            // Checkbox groups: field 1 enables the group, field 2 is its caption, and fields 3 to
            // 6 are its left, top, width and height. Then come eight blocks of four (flag, x, y,
            // caption) starting at index 7. A flag of 2 both enables a box and checks it. In this
            // default, group 1 starts with its first box (per shop) checked and the next two
            // enabled.
            mXml画面定義.Xmlチェック1      = "Dummy,1,印字対象    ,220,440,590,062,2,150,024,店別    ,1,300,024,指定店計,1,450,024,全店計  ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6            ,0,588,014,box7,0,588,014,box8,";
            mXml画面定義.Xmlチェック2      = "Dummy,0,０を印字する,220,500,590,062,1,152,024,数量０を印字する,0,388,024,店舗合計,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,0,588,014,box7,0,588,014,box8,";
            mXml画面定義.Xmlチェック3      = "Dummy,0,０を印字する,220,440,900,062,0,010,024,box1    ,1,110,024,box2    ,0,210,024,box3    ,1,310,024,box4    ,1,410,024,box5    ,1,510,024,box6    ,1,610,024,box7,1,710,024,box8,";


            // Radio groups share the checkbox layout, but only the first option whose flag is 2
            // gets checked. In these defaults field 1 is 0 for all three groups, so subCommand_処理
            // and SubRBox_CBox_Set ignore them unless the file says otherwise.
            mXml画面定義.Xmlラジオ1       = "　Dummy,0,対象累計　　,220,300,590,062,2,150,024,週　　　,1,300,024,月　　　,0,040,080,仕入数  ,0,040,105,仕入額  ,0,040,130,在庫数　,0,040,155,在庫額　        ,0,040,180,粗利益率,0,040,205,粗利益額,";
            mXml画面定義.Xmlラジオ2       = "　Dummy,0,横軸項目    ,220,370,590,062,2,040,030,売上数  ,1,040,055,売上額  ,1,040,080,仕入数  ,1,040,105,仕入額  ,1,040,130,在庫数　,1,040,155,在庫額　        ,1,040,180,粗利益率,1,040,205,粗利益額,";
            mXml画面定義.Xmlラジオ3       = "　Dummy,0,印刷ﾀｲﾌﾟ    ,220,370,590,062,1,150,024,部門集計,2,300,024,部門通常,0,040,120,月　次  ,0,040,160,４半期  ,0,040,200,年　次  ,0,040,240,期間指定        ,0,588,014,box7,0,588,014,box8,";


			// Report header lists, read as fields 1 to 30, so each string needs at least 31 comma
			// fields; the trailing commas supply the unused ones. fncCSV_Write_Title takes its
			// column headings from list D.
			mXml画面定義.Xml帳票ヘッダーA   = "Dummy,顧客（千円）,売上金額（千円）,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーB   = "Dummy,最終来店,ｿﾉ他ｸﾚｼﾞｯﾄ,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーC   = "Dummy,月,客数,客単価,品数,品単価,3ヶ月未満,6ヶ月未満,12ケ月未満,12ケ月以上,顧客,新顧客,ﾌﾘｰ顧客,合計,現金,ＡＤ,商品券,金券,値引券,売掛金,,,,,,,,,,,,,,,,,,";
			mXml画面定義.Xml帳票ヘッダーD   = "Dummy,店舗,店舗名称,月,客数,客単価,品数,品単価,売上,3ヶ月未満,6ヶ月未満,12ケ月未満,12ケ月以上,顧客,新顧客,ﾌﾘｰ顧客,合計,現金,ＡＤ,商品券,金券,値引券,売掛金,,,,,,,,,,,,,,,,,,";

			// An empty printer name leaves header slot 11 untouched in Shown.
			mXml画面定義.Xmlプリンター = "";

			// Writes the defaults to the chosen path so the next start reads them from the file.
			StreamWriter sw = new StreamWriter(mstrXml画面定義_File, false, this.Shift_JIS);
			serializer.Serialize(sw, mXml画面定義);
			sw.Close();

		}

		//**************************************
		//項目定義変換処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/02
		//**************************************
		private void subXml_to_項目Data()
		{
			//*******
			//名称欄
			//*******
			ModH7628DK_Main.gudt項目Data[0].mintHome = 14;
			// Items are parsed in a fixed order into gudt項目Data slots 0 to 28. The rest of the
			// program refers to the slot number, not the XML element; for example, slot 3 is the
			// date item whose name labels the CSV date line.
			string[] wkstrData = Strings.Split(mXml画面定義.Xmlタイトル, ",", - 1);
			sub各項目定義変換処理(wkstrData, 0);

			//*****************************************
			//対象店舗
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml店舗, ",", - 1);
			sub各項目定義変換処理(wkstrData, 1);

			//*****************************************
			//基準年月
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml年月, ",", - 1);
			sub各項目定義変換処理(wkstrData, 2);

			//*****************************************
			//基準日付
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml日付, ",", - 1);
			sub各項目定義変換処理(wkstrData, 3);

			//*****************************************
			//大分類
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml大分類, ",", - 1);
			sub各項目定義変換処理(wkstrData, 4);

			//*****************************************
			//分類
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml分類, ",", - 1);
			sub各項目定義変換処理(wkstrData, 5);

			//*****************************************
			//部門
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml部門, ",", - 1);
			sub各項目定義変換処理(wkstrData, 6);

			//*****************************************
			//仕入先
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml仕入先, ",", - 1);
			sub各項目定義変換処理(wkstrData, 7);

			//*****************************************
			//メーカー
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlメーカー, ",", - 1);
			sub各項目定義変換処理(wkstrData, 8);

			//*****************************************
			//商品
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml商品, ",", - 1);
			sub各項目定義変換処理(wkstrData, 9);

            //*****************************************
            //得意先
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml得意先, ",", -1);
            sub各項目定義変換処理(wkstrData, 10);

			//*****************************************
			//担当者
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml担当者, ",", - 1);
			sub各項目定義変換処理(wkstrData, 11);

			//*****************************************
			//クラス
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlクラス, ",", - 1);
			sub各項目定義変換処理(wkstrData, 12);

			//*****************************************
			//委託率
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml委託, ",", - 1);
			sub各項目定義変換処理(wkstrData, 13);

			//*****************************************
			//レポート区分
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlレポート, ",", - 1);
			sub各項目定義変換処理(wkstrData, 14);

			//*****************************************
			//レジ番号
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlレジ, ",", - 1);
			sub各項目定義変換処理(wkstrData, 15);

			//*****************************************
			//品番
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml品番, ",", - 1);
			sub各項目定義変換処理(wkstrData, 16);

			//*****************************************
			//カラー
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlカラー, ",", - 1);
			sub各項目定義変換処理(wkstrData, 17);

			//*****************************************
			//サイズ
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlサイズ, ",", - 1);
			sub各項目定義変換処理(wkstrData, 18);

			//*****************************************
			//季節番号
			//*****************************************   
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml季節, ",", - 1);
			sub各項目定義変換処理(wkstrData, 19);

            //*****************************************
            //年月日  仕入期間
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml年月日, ",", -1);
            sub各項目定義変換処理(wkstrData, 20);

            //*****************************************
            //年月日  売上期間
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml年月日２, ",", -1);
            sub各項目定義変換処理(wkstrData, 21);

            //*****************************************
            //年月日
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml年月日３, ",", -1);
            sub各項目定義変換処理(wkstrData, 22);

            //*****************************************
            //年月日
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml年月日４, ",", -1);
            sub各項目定義変換処理(wkstrData, 23);

            //*****************************************
            //年月日
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xml年月日５, ",", -1);
            sub各項目定義変換処理(wkstrData, 24);


            //*****************************************
            //カラー番号名称
            //*****************************************
            //項目ＤＡＴＡ変換処理
            wkstrData = Strings.Split(mXml画面定義.Xmlカラー名称, ",", - 1);
			sub各項目定義変換処理(wkstrData, 25);

			//*****************************************
			//サイズ番号名称
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlサイズ名称, ",", - 1);
			sub各項目定義変換処理(wkstrData, 26);

			//*****************************************
			//店舗グループ
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xml店舗１, ",", - 1);
			sub各項目定義変換処理(wkstrData, 27);

			//*****************************************
			//テンダー
			//*****************************************
			//項目ＤＡＴＡ変換処理
			wkstrData = Strings.Split(mXml画面定義.Xmlテンダー, ",", - 1);
			sub各項目定義変換処理(wkstrData, 28);
			//*****************************************
			//＊＊＊＊＊＊＊＊対象種別＊＊＊＊＊＊＊＊＊＊
			wkstrData = Strings.Split(mXml画面定義.Xmlチェック1, ",", - 1);
			// Checkbox groups and radio groups go into slots 1 to 3 of their own arrays; slot 0 of
			// those arrays is not filled here.
			subチェックボックス定義変換処理(wkstrData, 1);

			wkstrData = Strings.Split(mXml画面定義.Xmlチェック2, ",", - 1);
			subチェックボックス定義変換処理(wkstrData, 2);

			wkstrData = Strings.Split(mXml画面定義.Xmlチェック3, ",", - 1);
			subチェックボックス定義変換処理(wkstrData, 3);



			//*****************************************
			//＊＊＊＊＊＊＊＊＊＊項目定義１
			//*****************************************
			wkstrData = Strings.Split(mXml画面定義.Xmlラジオ1, ",", - 1);
			subラジオボックス定義変換処理(wkstrData, 1);
			wkstrData = Strings.Split(mXml画面定義.Xmlラジオ2, ",", - 1);
			subラジオボックス定義変換処理(wkstrData, 2);
			wkstrData = Strings.Split(mXml画面定義.Xmlラジオ3, ",", - 1);
			subラジオボックス定義変換処理(wkstrData, 3);


			//*****************************************
			//＊＊＊＊＊＊＊＊＊＊帳票ヘッダー項目
			//*****************************************
			wkstrData = Strings.Split(mXml画面定義.Xml帳票ヘッダーA, ",", - 1);
			// Header lists A to D fill header slots 1 to 4, and fncCSV_Write_Title reads slot 4
			// (list D).
			sub帳票ヘッダー項目定義変換処理(wkstrData, 1);
			wkstrData = Strings.Split(mXml画面定義.Xml帳票ヘッダーB, ",", - 1);
			sub帳票ヘッダー項目定義変換処理( wkstrData , 2 );
            wkstrData = Strings.Split(mXml画面定義.Xml帳票ヘッダーC, ",", - 1);
            sub帳票ヘッダー項目定義変換処理(wkstrData, 3);
            wkstrData = Strings.Split(mXml画面定義.Xml帳票ヘッダーD, ",", - 1);
            sub帳票ヘッダー項目定義変換処理(wkstrData, 4);

            ModH7628DK_Main.gstrPrinterNm = mXml画面定義.Xmlプリンター;

			// The command line is parsed last, from the mstrCommand value Load captured before
			// this method ran.
			wkstrData = Strings.Split(mstrCommand, ",", - 1);
			subＣｏｍｍａｎｄ項目定義変換処理(wkstrData);
		}

		//**************************************
		//チェックボックス定義変換処理
		//
		//引数
		//strData 定義データ
		//intI    チェックボックス番号
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/07
		//**************************************
		private void subチェックボックス定義変換処理(string[] strData, int intI)
		{
			// Fixed layout: index 1 is the group flag, 2 the caption (kept untrimmed) and 3 to 6
			// the position and size. For box n (1 to 8), the flag is at 3+4n, x at 4+4n, y at 5+4n
			// and the caption at 6+4n, so box 1 uses 7 to 10 and box 8 uses 35 to 38. A list with
			// fewer than 39 fields throws IndexOutOfRange, and non-numeric text in a number slot
			// also throws.
			Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] wkuudtチェックボックス = ModH7628DK_Main.gudtチェックボックス項目Data;

			wkuudtチェックボックス[intI].mintFlag = Conversions.ToInteger(strData[1]);        //I+1= { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mstrGbxNm = strData[2];                                    //Gbx名称
			wkuudtチェックボックス[intI].mintLocationX = Conversions.ToInteger(strData[3]);   //I+3= Gbx.Left X座標
			wkuudtチェックボックス[intI].mintLocationY = Conversions.ToInteger(strData[4]);   //I+4= Gbx.Top Y座標
			wkuudtチェックボックス[intI].mintSizeWidth = Conversions.ToInteger(strData[5]);   //I+5= Gbx．Width 横幅
			wkuudtチェックボックス[intI].mintSizeHeight = Conversions.ToInteger(strData[6]);  //I+6= Gbx．Height 縦幅

			//＊＊＊＊＊＊＊＊＊＊チェックボタン定義第1回目

			wkuudtチェックボックス[intI].mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);   //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm1_X = Conversions.ToInteger(strData[8]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm1_Y = Conversions.ToInteger(strData[9]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm1 = Strings.Trim(strData[10]);        //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);  //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm2_X = Conversions.ToInteger(strData[12]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm2_Y = Conversions.ToInteger(strData[13]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm2 = Strings.Trim(strData[14]);                       //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm3Flag = Conversions.ToBoolean(strData[15]); //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm3_X = Conversions.ToInteger(strData[16]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm3_Y = Conversions.ToInteger(strData[17]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm3 = Strings.Trim(strData[18]);                      //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);  //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm4_X = Conversions.ToInteger(strData[20]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm4_Y = Conversions.ToInteger(strData[21]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm4 = Strings.Trim(strData[22]);                      //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm5Flag = Conversions.ToBoolean(strData[23]); //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm5_X = Conversions.ToInteger(strData[24]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm5_Y = Conversions.ToInteger(strData[25]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm5 = Strings.Trim(strData[26]);                       //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm6Flag = Conversions.ToBoolean(strData[27]); //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm6_X = Conversions.ToInteger(strData[28]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm6_Y = Conversions.ToInteger(strData[29]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm6 = Strings.Trim(strData[30]);                       //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm7Flag = Conversions.ToBoolean(strData[31]);  //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm7_X = Conversions.ToInteger(strData[32]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm7_Y = Conversions.ToInteger(strData[33]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm7 = Strings.Trim(strData[34]);                       //I+3=  チェックボタン名称

			wkuudtチェックボックス[intI].mblnchkNm8Flag = Conversions.ToBoolean(strData[35]);  //I+7=  { 0:使用しない 1:使用する}
			wkuudtチェックボックス[intI].mintchkNm8_X = Conversions.ToInteger(strData[36]); //I+1=  チェックボタン動作X座標
			wkuudtチェックボックス[intI].mintchkNm8_Y = Conversions.ToInteger(strData[37]); //I+2=  チェックボタン動作Y座標
			wkuudtチェックボックス[intI].mstrchkNm8 = Strings.Trim(strData[38]);                  //I+3=  チェックボタン名称

			// A flag text of 2 also pre-checks its box. Each box is tested on its own, so several
			// can start checked. ToBoolean turns any non-zero number text into true, so 1 and 2
			// both enable a box and 0 disables it.
			if (Conversions.ToInteger(strData[7]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm1_Chk = true;
			}
			if (Conversions.ToInteger(strData[11]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm2_Chk = true;
			}
			if (Conversions.ToInteger(strData[15]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm3_Chk = true;
			}
			if (Conversions.ToInteger(strData[19]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm4_Chk = true;
			}
			if (Conversions.ToInteger(strData[23]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm5_Chk = true;
			}
			if (Conversions.ToInteger(strData[27]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm6_Chk = true;
			}
			if (Conversions.ToInteger(strData[31]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm7_Chk = true;
			}
			if (Conversions.ToInteger(strData[35]) == 2)
			{
				wkuudtチェックボックス[intI].mblnchkNm8_Chk = true;
			}


		}

		//**************************************
		//ラジオボタン定義変換処理
		//
		//引数
		//strData 定義データ
		//intI    ラジオボックス番号
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/07
		//**************************************
		private void subラジオボックス定義変換処理(string[] strData, int intI)
		{

			// Same field layout and same target type as the checkbox converter, written into the
			// radio array.
			Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] wkuudtラジオボックス = ModH7628DK_Main.gudtラジオボックス項目Data;

			wkuudtラジオボックス[intI].mintFlag = Conversions.ToInteger(strData[1]);            //I+1= { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mstrGbxNm = strData[2];                                    //Gbx名称
			wkuudtラジオボックス[intI].mintLocationX = Conversions.ToInteger(strData[3]);    //I+3= Gbx.Left X座標
			wkuudtラジオボックス[intI].mintLocationY = Conversions.ToInteger(strData[4]);    //I+4= Gbx.Top Y座標
			wkuudtラジオボックス[intI].mintSizeWidth = Conversions.ToInteger(strData[5]);   //I+5= Gbx．Width 横幅
			wkuudtラジオボックス[intI].mintSizeHeight = Conversions.ToInteger(strData[6]);  //I+6= Gbx．Height 縦幅

			//＊＊＊＊＊＊＊＊＊＊チェックボタン定義第1回目
			wkuudtラジオボックス[intI].mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm1_X = Conversions.ToInteger(strData[8]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm1_Y = Conversions.ToInteger(strData[9]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm1 = Strings.Trim(strData[10]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm2_X = Conversions.ToInteger(strData[12]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm2_Y = Conversions.ToInteger(strData[13]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm2 = Strings.Trim(strData[14]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm3Flag = Conversions.ToBoolean(strData[15]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm3_X = Conversions.ToInteger(strData[16]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm3_Y = Conversions.ToInteger(strData[17]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm3 = Strings.Trim(strData[18]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm4_X = Conversions.ToInteger(strData[20]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm4_Y = Conversions.ToInteger(strData[21]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm4 = Strings.Trim(strData[22]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm5Flag = Conversions.ToBoolean(strData[23]);   //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm5_X = Conversions.ToInteger(strData[24]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm5_Y = Conversions.ToInteger(strData[25]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm5 = Strings.Trim(strData[26]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm6Flag = Conversions.ToBoolean(strData[27]);   //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm6_X = Conversions.ToInteger(strData[28]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm6_Y = Conversions.ToInteger(strData[29]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm6 = Strings.Trim(strData[30]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm7Flag = Conversions.ToBoolean(strData[31]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm7_X = Conversions.ToInteger(strData[32]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm7_Y = Conversions.ToInteger(strData[33]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm7 = Strings.Trim(strData[34]);                        //I+3=  チェックボタン名称
			wkuudtラジオボックス[intI].mblnchkNm8Flag = Conversions.ToBoolean(strData[35]);    //I+7=  { 0:使用しない 1:使用する}
			wkuudtラジオボックス[intI].mintchkNm8_X = Conversions.ToInteger(strData[36]);  //I+1=  チェックボタン動作X座標
			wkuudtラジオボックス[intI].mintchkNm8_Y = Conversions.ToInteger(strData[37]);  //I+2=  チェックボタン動作Y座標
			wkuudtラジオボックス[intI].mstrchkNm8 = Strings.Trim(strData[38]);                        //I+3=  チェックボタン名称

			// Unlike the checkbox converter, this else-if chain checks only the first option whose
			// flag is 2, so at most one radio button starts selected. A later 2 still enables its
			// button but leaves it unchecked; for example, flags 1, 2, 2 check only option 2.
			if (Conversions.ToInteger(strData[7]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm1_Chk = true;
			}
			else if (Conversions.ToInteger(strData[11]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm2_Chk = true;
			}
			else if (Conversions.ToInteger(strData[15]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm3_Chk = true;
			}
			else if (Conversions.ToInteger(strData[19]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm4_Chk = true;
			}
			else if (Conversions.ToInteger(strData[23]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm5_Chk = true;
			}
			else if (Conversions.ToInteger(strData[27]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm6_Chk = true;
			}
			else if (Conversions.ToInteger(strData[31]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm7_Chk = true;
			}
			else if (Conversions.ToInteger(strData[35]) == 2)
			{
				wkuudtラジオボックス[intI].mblnchkNm8_Chk = true;
			}

		}

		//**************************************
		//各項目定義変換処理
		//
		//引数
		//strData 定義データ
		//intI    項目番号
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/07
		//**************************************
		private void sub各項目定義変換処理(string[] strData, int intI)
		{
			// Reads fields 1 to 18 of one item list, so the list needs at least 19 fields. Name
			// and the string From/To values are trimmed, while NoteContents, Memo1 and Memo2 keep
			// their padding, which is why Shown right-trims the title taken from Memo1.
			Frmプリント範囲.mFrmプリント範囲.項目[] wkuudt項目 = ModH7628DK_Main.gudt項目Data;

			wkuudt項目[intI].mstrName = Strings.Trim(strData[1]);
			wkuudt項目[intI].mintFlag = Conversions.ToInteger(strData[2]);
			wkuudt項目[intI].mintKey = Conversions.ToInteger(strData[3]);
			wkuudt項目[intI].mintPosX = Conversions.ToInteger(strData[4]);
			wkuudt項目[intI].mintPosY = Conversions.ToInteger(strData[5]);
			wkuudt項目[intI].mintIndex = Conversions.ToInteger(strData[6]);
			wkuudt項目[intI].mintTabStop = Conversions.ToInteger(strData[7]);
			wkuudt項目[intI].mintHome = Conversions.ToInteger(strData[8]);
			wkuudt項目[intI].mintOrder = Conversions.ToInteger(strData[9]);
			wkuudt項目[intI].mintNoteFlag = Conversions.ToInteger(strData[10]);
			wkuudt項目[intI].mstrNoteContents = strData[11];
			// ToTxtFlag is read only for items whose Flag is 1. Any other Flag forces it to 0, and
			// field 12 is not converted at all.
			if (wkuudt項目[intI].mintFlag == 1)
			{
				wkuudt項目[intI].mintToTxtFlag = Conversions.ToInteger(strData[12]);
			}
			else
			{
				wkuudt項目[intI].mintToTxtFlag = 0;
			}

			// Items 16, 25 and 26 keep From and To as trimmed text because their defaults are
			// blank or letters. Every other item converts them with ToLong, so there they must be
			// number text: "0000000099999" becomes 99999, and a blank throws.
			switch (intI)
			{
                case 16:
                case 25:
				case 26:
					//***************文字列
					//ﾌﾛﾑ値
					wkuudt項目[intI].mstrInitFrom = Strings.Trim(strData[13]);
					//ﾄｩー値
					wkuudt項目[intI].mstrInitTo = Strings.Trim(strData[14]);

					break;
				default:
					//***************数値
					//ﾌﾛﾑ値
					wkuudt項目[intI].mlngInitFrom = Conversions.ToLong(strData[13]);
					//ﾄｩー値
					wkuudt項目[intI].mlngInitTo = Conversions.ToLong(strData[14]);
					break;
			}

			wkuudt項目[intI].mintNnsMaxByte = Conversions.ToInteger(strData[15]);
			wkuudt項目[intI].mintCopyFlag = Conversions.ToInteger(strData[16]);
			wkuudt項目[intI].mstrMemo1 = strData[17];          
			wkuudt項目[intI].mstrMemo2 = strData[18];          

		}

		//**************************************
		//コマンド項目定義変換処理
		//
		//引数
		//strData 引継ぎコマンド
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/07
		//**************************************
		private void subＣｏｍｍａｎｄ項目定義変換処理(string[] strData)
		{
			int wkintI = 0;             //ＩＰＤ変換用
			// Copies up to five comma fields into gudtCommandData slots 1 to 5 (field 0 to slot 1,
			// and so on). Further fields are ignored, and slots with no matching field keep their
			// earlier content. For example, "2,abc" sets slot 1 to "2" and slot 2 to "abc".
			for (wkintI = 0; wkintI <= Information.UBound(strData, 1); wkintI++)
			{
				if (wkintI == 0)
				{
					ModH7628DK_Main.gudtCommandData[1].mstrCommand = strData[0];
				}
				else if (wkintI == 1)
				{
					ModH7628DK_Main.gudtCommandData[2].mstrCommand = strData[1];
				}
				else if (wkintI == 2)
				{
					ModH7628DK_Main.gudtCommandData[3].mstrCommand = strData[2];
				}
				else if (wkintI == 3)
				{
					ModH7628DK_Main.gudtCommandData[4].mstrCommand = strData[3];
				}
				else if (wkintI == 4)
				{
					ModH7628DK_Main.gudtCommandData[5].mstrCommand = strData[4];
				}

			}




		}

		//**************************************
		//帳票ヘッダー項目定義変換処理
		//
		//引数
		//strData 定義データ
		//intI    ヘッダー番号
		//
		//戻り値
		//なし
		//
		//作成
		//2010/09/13
		//**************************************
		private void sub帳票ヘッダー項目定義変換処理(string[] strData, int intI)
		{
			// Copies fields 1 to 30 of one list, untrimmed, into header slot intI, so the list
			// needs at least 31 fields.
			ModH7628DK_Main.帳票ヘッダー項目[] wkuudt帳票ヘッダー項目 = ModH7628DK_Main.gudt帳票ヘッダー項目Data;


			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm1     = strData[1];                 //ヘッダー表示名称 
            wkuudt帳票ヘッダー項目[intI].mstrHeaderNm2  = strData[2];                 //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm3     = strData[3];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm4     = strData[4];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm5     = strData[5];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm6     = strData[6];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm7     = strData[7];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm8     = strData[8];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm9     = strData[9];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm10     = strData[10];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm11     = strData[11];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm12     = strData[12];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm13     = strData[13];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm14     = strData[14];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm15     = strData[15];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm16     = strData[16];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm17     = strData[17];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm18     = strData[18];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm19     = strData[19];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm20     = strData[20];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm21     = strData[21];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm22     = strData[22];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm23     = strData[23];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm24     = strData[24];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm25     = strData[25];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm26     = strData[26];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm27     = strData[27];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm28     = strData[28];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm29     = strData[29];                   //ヘッダー表示名称 
			wkuudt帳票ヘッダー項目[intI].mstrHeaderNm30     = strData[30];                   //ヘッダー表示名称 
		}
        #endregion

        #region 個別ルーチン
        #region 日付関係
        //***************************************
        //日付管理処理
        //
        //引数
        //なし
        //
        //戻り値
        //なし
        //
        //作成
        //2010/08/31
        //①今年 ②昨年
        //***************************************
        private void Sub日付管理_Set()
		{
			// Asks the shared date-management object for the year range around three anchors: the
			// first day of the chosen month (gintYYYYMM 202405 gives 20240501), and the same day
			// one and two years back. Their starts and ends go to gintDate3, gintDate2 and
			// gintDate1. Month rows are prebuilt for this year and last year only, because the
			// oldest range is used only for visit history (fetch type 1).
			cls共通.mCls日付管理 obj日付管理 = ModH7628DK_Main.gobj日付管理;

			obj日付管理.mintStartDate = ModH7628DK_Main.gintYYYYMM * 100 + 1;
			obj日付管理.mintEndDate = ModH7628DK_Main.gintYYYYMM * 100 + 1;
			obj日付管理.Fnc日付範囲取得();
			obj日付管理.Fnc年月範囲取得();

			ModH7628DK_Main.gintDate3S = obj日付管理.mintStart年日付;
			ModH7628DK_Main.gintDate3E = obj日付管理.mintEnd年日付;
			// This year's month rows are prebuilt with FLAG 3 before last year's with FLAG 2. If a
			// month fell in both ranges, its row would keep FLAG 3, because SubgdtbMain_Set never
			// changes an existing row.
			SubgdtbMain_Set(3, ModH7628DK_Main.gintDate3S);

			// Formatting 20240501 with "0000/00/00" gives "2024/05/01", which ToDate parses.
			// AddYears(-1) followed by the yyyyMMdd format then gives 20230501.
			DateTime datDate = Conversions.ToDate(Strings.Format(ModH7628DK_Main.gintYYYYMM * 100 + 1, "0000/00/00")).AddYears(-1);

			obj日付管理.mintStartDate = Conversions.ToInteger(Strings.Format(datDate, "yyyyMMdd"));
			obj日付管理.mintEndDate = Conversions.ToInteger(Strings.Format(datDate, "yyyyMMdd"));
			obj日付管理.Fnc日付範囲取得();
			obj日付管理.Fnc年月範囲取得();

			ModH7628DK_Main.gintDate2S = obj日付管理.mintStart年日付;
			ModH7628DK_Main.gintDate2E = obj日付管理.mintEnd年日付;
			SubgdtbMain_Set(2, ModH7628DK_Main.gintDate2S);

			datDate = Conversions.ToDate(Strings.Format(ModH7628DK_Main.gintYYYYMM * 100 + 1, "0000/00/00")).AddYears(-2);

			obj日付管理.mintStartDate = Conversions.ToInteger(Strings.Format(datDate, "yyyyMMdd"));
			obj日付管理.mintEndDate = Conversions.ToInteger(Strings.Format(datDate, "yyyyMMdd"));
			obj日付管理.Fnc日付範囲取得();
			obj日付管理.Fnc年月範囲取得();

			ModH7628DK_Main.gintDate1S = obj日付管理.mintStart年日付;
			ModH7628DK_Main.gintDate1E = obj日付管理.mintEnd年日付;

			obj日付管理 = null;
		}

		//**************************************
		//メインテーブルの月別行作成
		//
		//引数
		//intFlag  2=昨年 3=今年
		//intDate  開始日付
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/31
		//**************************************
		private void SubgdtbMain_Set(int intFlag, int intDate)
		{
			int intI = 0;
			int intJ = 0;
			int intL = 0;
			int intYYYYMM = 0;
			DateTime datDate;
			object[] obj検索キー = new object[2];


			// Builds twelve consecutive months, starting from the month FncYYYYMM_Get reports for
			// intDate; a start month of 202304 gives 202304 to 202403 with NO 0 to 11. Each month
			// gets a row for every selected shop, one for the selected-shops total (99998) and one
			// for the all-shops total (99999), as the group-1 checkboxes request, each tagged with
			// FLAG. A row that already exists for that shop and month keeps its first NO and FLAG.
			for (intI = 0; intI <= 11; intI++)
			{

				//年月度の作成
				datDate = Conversions.ToDate(Strings.Format(FncYYYYMM_Get(intDate) * 100 + 1, "0000/00/00")).AddMonths(intI);
				intYYYYMM = Conversions.ToInteger(Strings.Format(datDate, "yyyyMM"));


				// Shop rows come from the shop selector attached to the dialog; only entries
				// marked blnTSEL count.
				if (ModH7628DK_Main.gblnItemTenpo)
				{
					//指定店分取得
					Frm店舗選択.mFrm店舗選択 objFrm店舗選択 = ModH7628DK_Main.gFrmプリント範囲.gFrm店舗選択;
					intL = objFrm店舗選択.mintTenpo_Max;
					for (intJ = 0; intJ <= intL - 1; intJ++)
					{
						if (objFrm店舗選択.mudtTENPO_SET[intJ].blnTSEL)
						{
							obj検索キー[0] = objFrm店舗選択.mudtTENPO_SET[intJ].intCd;
							obj検索キー[1] = intYYYYMM;
							// Find uses the (TENPO, YYYYMM) primary key defined in
							// subMainDataTable_Set, so the key array must hold the shop first and
							// the month second.
							DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(obj検索キー);
							if ((row == null))
							{
								row = ModH7628DK_Main.gdtbMain.NewRow();
								row["TENPO"] = objFrm店舗選択.mudtTENPO_SET[intJ].intCd;
								row["YYYYMM"] = intYYYYMM;
								row["NO"] = intI;
								row["FLAG"] = intFlag;
								ModH7628DK_Main.gdtbMain.Rows.Add(row);
							}
							row = null;
						}
					}
					objFrm店舗選択 = null;
				}

				//指定店計
				if (ModH7628DK_Main.gblnSiteiTenpo)
				{
					obj検索キー[0] = 99998;
					obj検索キー[1] = intYYYYMM;
					DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(obj検索キー);
					if ((row == null))
					{
						row = ModH7628DK_Main.gdtbMain.NewRow();
						row["TENPO"] = 99998;
						row["YYYYMM"] = intYYYYMM;
						row["NO"] = intI;
						row["FLAG"] = intFlag;
						ModH7628DK_Main.gdtbMain.Rows.Add(row);
					}
					row = null;
				}
				//店舗合計
				if (ModH7628DK_Main.gblnAllTenpo)
				{
					obj検索キー[0] = 99999;
					obj検索キー[1] = intYYYYMM;
					DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(obj検索キー);
					if ((row == null))
					{
						row = ModH7628DK_Main.gdtbMain.NewRow();
						row["TENPO"] = 99999;
						row["YYYYMM"] = intYYYYMM;
						row["NO"] = intI;
						row["FLAG"] = intFlag;
						ModH7628DK_Main.gdtbMain.Rows.Add(row);
					}
					row = null;
				}

			}

		}



		#endregion

		#region 各マスタ関係取得
		//**************************************
		//顧客マスタ（入会日）の取得
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/25
		//**************************************
		private bool FncKMF_Nyukai_Get()
		{
			bool blnReturn = true;
			clsKMF.mclsKMF obj顧客 = ModH7628DK_Main.gobjKmf;
			obj顧客.mintKaisya = ModH7628DK_Main.gintIni会社;
			// Fills gdtbKmf with customer codes and join dates for the configured company.
			// FncKYAKU_Type_GET looks customers up there, so this has to run before any sales or
			// customer counts are classified.
			blnReturn = obj顧客.FncKMF_DataTable_NYUKAI(ref ModH7628DK_Main.gdtbKmf,false);

			obj顧客 = null;
			return blnReturn;
		}

		//**************************************
		//データー取得
		//引数
		//なし
		//
		//戻り値
		//
		//作成
		//2010/07/14
		//**************************************
		private bool Fncデーター取得_売上(int intType)
		{
			bool blnReturn = true;

			// Sets up the shared monitor form as a query: subPara_new resets its parameters, the
			// sales table is selected, only totals are requested and the form stays visible.
			// ShowDialog runs the query; a cancel returns false and stops the report, and
			// otherwise the rows in gdtbOutTableT are processed according to intType.
			Frmモニター明細.mFrmモニター明細 Frm = ModH7628DK_Main.gFrmモニター明細;
			Frm.subPara_new();
			Frm.gintBaraType = 0;
			Frm.gintTABLE = (int)enmTABLE.売上ＴＲ;
			Frm.gblnGet明細 = false;
			Frm.gblnGet合計 = true;
			Frm.gblnFrmDisp = true;    //TRUE=FrmCtrlVisible
			Frm.gblnSort = false;   //並べ替え Sort = T2_SDATE , REGNO , KUBN , DENP , GNO

			//★★★共通処理
			subモニター明細_共通項目作成();


			//取得するデータの指定を行う*****************************************************
			//********************
			//パラメータの設定
			//********************
			//年月の指定
			Frm.gPara基本[1].blnWhereFlag = true;
			// intType picks the year: 1 is two years back, 2 last year and 3 this year. Any other
			// value leaves the range as subPara_new set it.
			switch (intType)
			{
				case 1:
					Frm.gPara基本[1].lngFrom = ModH7628DK_Main.gintDate1S;
					Frm.gPara基本[1].lngTo = ModH7628DK_Main.gintDate1E;
					break;
				case 2:
					Frm.gPara基本[1].lngFrom = ModH7628DK_Main.gintDate2S;
					Frm.gPara基本[1].lngTo = ModH7628DK_Main.gintDate2E;
					break;
				case 3:
					Frm.gPara基本[1].lngFrom = ModH7628DK_Main.gintDate3S;
					Frm.gPara基本[1].lngTo = ModH7628DK_Main.gintDate3E;
					break;
			}


			//区分の指定
			Frm.gPara基本[18].blnWhereFlag = true;
			Frm.gPara基本[18].lngFrom = 1L;
			Frm.gPara基本[18].lngTo = 2L;


			//データ区分（DKUBN）
			Frm.gPara基本[28].blnWhereFlag = true;
			// Restricts 区分 to 1–2 and DKUBN to 0–7. DKUBN is what subMain_Update_URTZT switches
			// on, and 0 marks the sales rows that also supply visits.
			Frm.gPara基本[28].lngFrom = 0L;
			Frm.gPara基本[28].lngTo = 7L;


			//取得するデータの指定を行う*****************************************************
			//********************
			//パラメータの設定
			//********************
			//取得項目指定
			Frm.gPara取得T[2].blnGetFlag = true;    //得意先ＣＤ
			Frm.gPara取得T[3].blnGetFlag = true;    //担当者
			//取得項目指定
			Frm.gPara取得T[6].blnGetFlag = true;    //店ＣＤ
			// The rows are processed later by the column names TENPO, S_DATE, KYAKU, DKUBN and
			// DATA1 to DATA3.
			Frm.gPara取得T[10].blnGetFlag = true;   //年日付
			Frm.gPara取得T[14].blnGetFlag = true;   //売上金額
			Frm.gPara取得T[15].blnGetFlag = true;   //仕入金額
			Frm.gPara取得T[16].blnGetFlag = true;   //売上粗利益率
			Frm.gPara取得T[17].blnGetFlag = true;   //売上粗利益金額

			//業集計（明細）表
			Frm.ShowDialog();

			if (Frm.gblnCancel)
			{
				blnReturn = false;
			}
			else
			{
				//データーの処理
				subdtbData_To_dtbMain_Syori(intType);
			}

			Frm = null;
			return blnReturn;
		}


		//**************************************
		//客数データー取得
		//引数
		//なし
		//
		//戻り値
		//
		//作成
		//2010/07/14
		//**************************************
		private bool Fnc客数_Get(int intType)
		{
			bool blnReturn = true;
			Frmモニター明細.mFrmモニター明細 Frm;
			// Same pattern as the sales fetch, but it asks for detail rows (gdtbOutTableM) with
			// gblnUrtzm_9394 set and applies no 区分 or DKUBN filter. Type 41 uses last year's range
			// and 42 this year's; any other value leaves the range as subPara_new set it.
			Frm = ModH7628DK_Main.gFrmモニター明細;
			Frm.subPara_new();
			Frm.gintBaraType = 0;
			Frm.gintTABLE = (int)enmTABLE.売上ＴＲ;
			Frm.gblnGet明細 = true;
			Frm.gblnGet合計 = false;
			Frm.gblnFrmDisp = true;    //TRUE=FrmCtrlVisible
			Frm.gblnSort = false;   //並べ替え Sort = T2_SDATE , REGNO , KUBN , DENP , GNO
			Frm.gblnUrtzm_9394 = true;


			//取得するデータの指定を行う*****************************************************
			//********************
			//パラメータの設定
			//********************
			//年月の指定
			Frm.gPara基本[1].blnWhereFlag = true;
			switch (intType)
			{
				case 41:
					Frm.gPara基本[1].lngFrom = ModH7628DK_Main.gintDate2S;
					Frm.gPara基本[1].lngTo = ModH7628DK_Main.gintDate2E;
					break;
				case 42:
					Frm.gPara基本[1].lngFrom = ModH7628DK_Main.gintDate3S;
					Frm.gPara基本[1].lngTo = ModH7628DK_Main.gintDate3E;
					break;

			}

			//取得項目指定
			Frm.gPara取得M[2].blnGetFlag = true;    //売上コード
			Frm.gPara取得M[3].blnGetFlag = true;    //売上担当
			Frm.gPara取得M[4].blnGetFlag = true;    //売上部門
			Frm.gPara取得M[5].blnGetFlag = true;    //売上メーカー
			Frm.gPara取得M[7].blnGetFlag = true;    //売上クラス
			Frm.gPara取得M[10].blnGetFlag = true;   //売上コード
			Frm.gPara取得M[13].blnGetFlag = true;   //売上日
			Frm.gPara取得M[16].blnGetFlag = true;   //売上部門区分
			Frm.gPara取得M[34].blnGetFlag = true;   //売上商品区分

			//業集計（明細）表
			Frm.ShowDialog();

			if (Frm.gblnCancel)
			{
				blnReturn = false;
			}
			else
			{
				//データーの処理
				subdtbData_To_dtbMain_Syori(intType);
			}

			Frm = null;
			return blnReturn;
		}

		//*****************************************
		//データの取込み処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/07/16
		//*****************************************
		private void gFrmプリント範囲_ShownGo()
		{
		}


		//---------------------------------------
		//      gFrmプリント範囲_Disp_New_Go
		// 処   理：取込表示したい情報がある場合の処理
		// 引   数：
		// 戻 り 値：なし
		// 補   足：
		//---------------------------------------
		private void gFrmプリント範囲_Disp_New_Go()
		{
			Frmプリント範囲.mFrmプリント範囲 Frm = ModH7628DK_Main.gFrmプリント範囲;
			//共通項目
			Frm.Sub店舗自由選択();
			Frm = null;
		}


		//*****************************************
		//テキストボックスイベント
		//
		//キー押下
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_TxtIn(int e)
		{
		}



		//*****************************************
		//テキストボックスイベント
		//
		//文字変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_TxtChg(int e)
		{
		}

		//*****************************************
		//テキストボックスイベント
		//
		//フォーカス離脱
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Lost(int e)
		{
			//頭から当たらない時はReturn
			if (ModH7628DK_Main.gFrmプリント範囲 == null)
				return;


			// Clears the dialog's cancel marker whenever a field loses focus; the null check above
			// covers focus events that arrive after Shown has released the dialog.
			Frmプリント範囲.mFrmプリント範囲 Frm = ModH7628DK_Main.gFrmプリント範囲;
			Frm.mblnChk_Cancel = false;
			Frm = null;
		}


		//*****************************************
		//ラジオボタンチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Rbn1Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
			}

		}
		//*****************************************
		//ラジオボタンチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Rbn2Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
			}

		}

		//*****************************************
		//ラジオボタンチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Rbn3Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}
		}
		//*****************************************
		//チェックボックスチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Chk1Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}

		}
		//*****************************************
		//チェックボックスチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Chk2Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}

		}

		//*****************************************
		//チェックボックスチェック
		//
		//チェック変更
		//
		//引数
		//e=インデックス
		//
		//作成
		//2010/07/16
		//*****************************************
		public void gFrmプリント範囲_Chk3Chg(int e)
		{

			switch (e)
			{
				case 1:
					break;
				case 2:
					break;
				case 3:
					break;
				case 4:
					break;
				case 5:
					break;
				case 6:
					break;
				case 7:
					break;
				case 8:
					break;
			}

		}

		//*****************************************
		//テキストボックスイベント
		//
		//フォーカス取得時
		//
		//引数
		//e=インデックス
		//
		//作成
		//2013/12/03
		//*****************************************
		public void gFrmプリント範囲_Got(int e)
		{
			// Skips a repeat of the last focused index, so one control cannot trigger the season
			// picker twice in a row. The first focus on the season field after Load is skipped
			// too, because Load stores that tag here.
			if (mintBakGot_e == e)
				//値が同じならコントロールが重複で抜けるのを防ぐ
				return;

			mintBakGot_e = e;

			//得たフォーカスによる分岐
			Frmプリント範囲.mFrmプリント範囲 Frm = ModH7628DK_Main.gFrmプリント範囲;

			//季節選択
			if (e == Frmプリント範囲.mFrmプリント範囲.季節Tag)
			{
				// Opens the season picker at most once per run.
				if (mblnkisetFree_Get == false)
				{
					Frm.Sub季節自由選択();
					mblnkisetFree_Get = true;
				}
			}
			Frm = null;
		}


		//---------------------------------------
		//      gFrmプリント範囲_Out
		// 処   理：Out処理     
		// 引   数：e=Function番号  
		// 戻 り 値：なし       
		// 補   足：
		//---------------------------------------
		private void gFrmプリント範囲_Out(int e)
		{
			// A new report form is created for every key press and disposed at the end, whichever
			// branch runs.
			var Frm = new H7628DK.mFrmRptPrint();

			//=プログレスＰｂａｒ準備

			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPintPbar[1] = 0;
			// Clears the progress bar and the message line before the key is handled.
			ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(6);
			//メッセージ初期化
			ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = "";
			ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			switch (e)
			{
				// Key 17 opens the settings dialog modally and redraws the function keys after it
				// closes.
				case 17:
					//設定
					FrmH7628DK_設定 FrmKei = new FrmH7628DK_設定();
					FrmKei.ShowDialog();
					FrmKei.Dispose();
					FrmKei = null;
					ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(1);

					break;
				// F1 stores the staff number chosen in the dialog so that FormClosed writes it
				// back, then closes the dialog and this form, which lets ShowDialog in Shown
				// return.
				case 1:
					//終了
					//終了処理
					ModH7628DK_Main.glngIni担当者 = ModH7628DK_Main.gFrmプリント範囲.glngIni担当者;
					ModH7628DK_Main.gFrmプリント範囲.Close();
					Close();

					break;
				// F3 only selects the date text in the dialog.
				case 3:
					//リトライ
					ModH7628DK_Main.gFrmプリント範囲.txt日付From.SelectAll();

					break;
				// F5, F6 and F7 follow one pattern: validate, run the pipeline, and open the
				// report form only if rows were produced, with gintPrintType 1 for preview, 2 for
				// direct print and 3 for PDF. The row count decides, not the pipeline's return
				// value.
				case 5:
					//表示
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						if (mdecRec_Cnt > 0)
						{
							ModH7628DK_Main.gintPrintType = 1;
							Frm.ShowDialog();
						}
					}

					break;
				case 6:
					//即印字
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						if (mdecRec_Cnt > 0)
						{
							ModH7628DK_Main.gintPrintType = 2;
							Frm.ShowDialog();
						}
					}
					break;
				case 7:
					//PDF
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						if (mdecRec_Cnt > 0)
						{
							// For PDF, a message is shown while the save dialog is open, and the
							// report form opens only when subPDFFile_Out returns status 0.
							if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(28, 28) == true)
							{
								ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
							}
							ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

							//ｴｽｺ押下でいきたくないのでこっちで制御する
							if (subPDFFile_Out() == 0)
							{

								ModH7628DK_Main.gintPrintType = 3;
								Frm.ShowDialog();

							}


						}
						else
						{
							// With no rows, the message line is cleared.
							ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = "";
							ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
						}
					}
					break;
				case 8:
					//CSV書出処理
					if (fnc実行条件チェック())
					{
						Fncプリント実行処理();
						if (mdecRec_Cnt > 0)
						{

							// F8 writes the CSV instead of opening the report form.
							subＣＳＶ書出処理();


						}
						else
						{
							ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = "";
							ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
						}
					}
					break;
			}
			Frm.Dispose();
			Frm = null;
		}

		//*****************************************
		//適切な実行条件が選ばれているかのチェック
		//*****************************************
		private bool fnc実行条件チェック()
		{
			bool blnReturn = true;
			Frmプリント範囲.mFrmプリント範囲 Frm;
			Frm = ModH7628DK_Main.gFrmプリント範囲;

			// Blocks output in two cases, each showing message 17: when the dialog reports an
			// input error, and when none of the three group-1 boxes (per shop, selected total, all
			// shops) is checked. Without one of those boxes the pipeline would build no main rows.
			if (Frm.mblnERR_On)
			{
				//メッセージ
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(17, 17) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				Frm.CntFP.cntsubFP_Disp(5);
				//実行条件なしの場合
				blnReturn = false;
				return blnReturn;
			}

			// The non-short-circuit | reads all three boxes; the check passes if any one is
			// checked.
			if (!(Frm.chk1_1.Checked | Frm.chk1_2.Checked | Frm.chk1_3.Checked))
			{
				//メッセージ
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(17, 17) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				Frm.CntFP.cntsubFP_Disp(5);
				//実行条件なしの場合
				blnReturn = false;
				return blnReturn;
			}

			Frm = null;

			return blnReturn;

		}

		/// <summary>
		/// Copies the dialog's radio and checkbox states into module flags. Every flag is reset
		/// first; then each radio group records the number (1–8) of its first checked option, or 0
		/// if none, and each checkbox sets its own flag. This happens only for groups whose
		/// definition flag is 1, so disabled groups read as all off.
		/// </summary>
		private void SubRBox_CBox_Set()
		{
			//ラジオボタン、チェックボタンのよって条件を変える
			ModH7628DK_Main.gintRbn1_Type = 0;
			ModH7628DK_Main.gintRbn2_Type = 0;
			ModH7628DK_Main.gintRbn3_Type = 0;

			ModH7628DK_Main.gblnChk1_Flag1 = false;
			ModH7628DK_Main.gblnChk1_Flag2 = false;
			ModH7628DK_Main.gblnChk1_Flag3 = false;
			ModH7628DK_Main.gblnChk1_Flag4 = false;
			ModH7628DK_Main.gblnChk1_Flag5 = false;
			ModH7628DK_Main.gblnChk1_Flag6 = false;
			ModH7628DK_Main.gblnChk1_Flag7 = false;
			ModH7628DK_Main.gblnChk1_Flag8 = false;
			ModH7628DK_Main.gblnChk2_Flag1 = false;
			ModH7628DK_Main.gblnChk2_Flag2 = false;
			ModH7628DK_Main.gblnChk2_Flag3 = false;
			ModH7628DK_Main.gblnChk2_Flag4 = false;
			ModH7628DK_Main.gblnChk2_Flag5 = false;
			ModH7628DK_Main.gblnChk2_Flag6 = false;
			ModH7628DK_Main.gblnChk2_Flag7 = false;
			ModH7628DK_Main.gblnChk2_Flag8 = false;
			ModH7628DK_Main.gblnChk3_Flag1 = false;
			ModH7628DK_Main.gblnChk3_Flag2 = false;
			ModH7628DK_Main.gblnChk3_Flag3 = false;
			ModH7628DK_Main.gblnChk3_Flag4 = false;
			ModH7628DK_Main.gblnChk3_Flag5 = false;
			ModH7628DK_Main.gblnChk3_Flag6 = false;
			ModH7628DK_Main.gblnChk3_Flag7 = false;
			ModH7628DK_Main.gblnChk3_Flag8 = false;

			//ラジオボタンのチェック
			Frmプリント範囲.mFrmプリント範囲 Frm;
			Frm = ModH7628DK_Main.gFrmプリント範囲;

			if (Frm.gudtラジオボックス項目Data[1].mintFlag == 1)
			{
				if (Frm.rbn1_1.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 1;
				}
				else if (Frm.rbn1_2.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 2;
				}
				else if (Frm.rbn1_3.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 3;
				}
				else if (Frm.rbn1_4.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 4;
				}
				else if (Frm.rbn1_5.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 5;
				}
				else if (Frm.rbn1_6.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 6;
				}
				else if (Frm.rbn1_7.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 7;
				}
				else if (Frm.rbn1_8.Checked)
				{
					ModH7628DK_Main.gintRbn1_Type = 8;
				}
			}

			//ラジオボタンのチェック
			if (Frm.gudtラジオボックス項目Data[2].mintFlag == 1)
			{
				if (Frm.rbn2_1.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 1;
				}
				else if (Frm.rbn2_2.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 2;
				}
				else if (Frm.rbn2_3.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 3;
				}
				else if (Frm.rbn2_4.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 4;
				}
				else if (Frm.rbn2_5.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 5;
				}
				else if (Frm.rbn2_6.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 6;
				}
				else if (Frm.rbn2_7.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 7;
				}
				else if (Frm.rbn2_8.Checked)
				{
					ModH7628DK_Main.gintRbn2_Type = 8;
				}

			}



			if (Frm.gudtラジオボックス項目Data[3].mintFlag == 1)
			{
				if (Frm.rbn3_1.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 1;
				}
				else if (Frm.rbn3_2.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 2;
				}
				else if (Frm.rbn3_3.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 3;
				}
				else if (Frm.rbn3_4.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 4;
				}
				else if (Frm.rbn3_5.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 5;
				}
				else if (Frm.rbn3_6.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 6;
				}
				else if (Frm.rbn3_7.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 7;
				}
				else if (Frm.rbn3_8.Checked)
				{
					ModH7628DK_Main.gintRbn3_Type = 8;
				}
			}

			//チェックボックスのチェック
			if (Frm.gudtチェックボックス項目Data[1].mintFlag == 1)
			{
				if (Frm.chk1_1.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag1 = true;
				}
				if (Frm.chk1_2.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag2 = true;
				}
				if (Frm.chk1_3.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag3 = true;
				}
				if (Frm.chk1_4.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag4 = true;
				}
				if (Frm.chk1_5.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag5 = true;
				}
				if (Frm.chk1_6.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag6 = true;
				}
				if (Frm.chk1_7.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag7 = true;
				}
				if (Frm.chk1_8.Checked)
				{
					ModH7628DK_Main.gblnChk1_Flag8 = true;
				}
			}

			//チェックボックスのチェック
			if (Frm.gudtチェックボックス項目Data[2].mintFlag == 1)
			{
				if (Frm.chk2_1.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag1 = true;
				}
				if (Frm.chk2_2.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag2 = true;
				}
				if (Frm.chk2_3.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag3 = true;
				}
				if (Frm.chk2_4.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag4 = true;
				}
				if (Frm.chk2_5.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag5 = true;
				}
				if (Frm.chk2_6.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag6 = true;
				}
				if (Frm.chk2_7.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag7 = true;
				}
				if (Frm.chk2_8.Checked)
				{
					ModH7628DK_Main.gblnChk2_Flag8 = true;
				}
			}

			//チェックボックスのチェック
			if (Frm.gudtチェックボックス項目Data[3].mintFlag == 1)
			{
				if (Frm.chk3_1.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag1 = true;
				}
				if (Frm.chk3_2.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag2 = true;
				}
				if (Frm.chk3_3.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag3 = true;
				}
				if (Frm.chk3_4.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag4 = true;
				}
				if (Frm.chk3_5.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag5 = true;
				}
				if (Frm.chk3_6.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag6 = true;
				}
				if (Frm.chk3_7.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag7 = true;
				}
				if (Frm.chk3_8.Checked)
				{
					ModH7628DK_Main.gblnChk3_Flag8 = true;
				}
			}
			Frm = null;
		}

		//***************************************************************************
		//
		//CSV書出処理
		//
		//***************************************************************************
		private void subＣＳＶ書出処理()
		{
			//メッセージ
			if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(26, 26) == true)
			{
				ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
			}
			ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModH7628DK_Main.gHeaderTitle, "　", "", 1, - 1, CompareMethod.Binary), " ", "", 1, - 1, CompareMethod.Binary) + "ＣＳＶ書出し";

			// Starts in the last-used folder when CSV_WRITE_Last is 1, and in the configured
			// folder otherwise.
			if (ModH7628DK_Main.gintIniCSV_WRITE_Last == 1)
			{
				ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7628DK_Main.gstrIniCSV_WRITE_PATHLast;
			}
			else
			{
				ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7628DK_Main.gstrIniCSV_WRITE_PATH;
			}

			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModH7628DK_Main.gHeaderTitle, "　", "", 1, - 1, CompareMethod.Binary), " ", "", 1, - 1, CompareMethod.Binary) + "_" + ModH7628DK_Main.gstrPGMID + ".csv";
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Filter = "CSVファイル(*.csv)|*.CSV";
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".CSV";
			// pfcCSV_Write_Main runs the file selection and leaves its outcome in
			// mintCSV_Write_Status. Status 0 goes on to writing; 1 and 2 show messages 21 and 23,
			// and any other value shows message 20.
			ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Main();

			int wkintStatus = ModH7628DK_Main.gobjCommDB.mintCSV_Write_Status;
			if (wkintStatus == 0)
			{
				// 処理の準備

				if (fncCSV_Write_Head() == true)
				{
					//データ書入れ

					if (fncCSV_Write_Item() == true)
					{
						//正常終了
						if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(27, 27) == true)
						{
							ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
						}
						ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
						// The folder is remembered only after the header and all rows were
						// written; FormClosed later saves it to the settings.
						ModH7628DK_Main.gstrIniCSV_WRITE_PATHLast = ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Path;

					}
				}

			}
			else if (wkintStatus == 1)
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(21, 21) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			}
			else if (wkintStatus == 2)
			{

				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(23, 23) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			}
			else
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			}

		}

		//***************************************************************************
		//
		//CSV書出処理  begin
		//
		//引　数  なし
		//戻り値  なし
		//***************************************************************************
		private bool fncCSV_Write_Head()
		{
			bool blnReturn;
			// The first line is the space-stripped title followed by the program id in brackets
			// and CRLF. It is the only write made with false as the second argument; every later
			// line passes true. A failed write shows message 20 in a message box rather than on
			// the status line.
			string wkCSVData = Strings.Replace(Strings.Replace(ModH7628DK_Main.gHeaderTitle, "　", "", 1, - 1, CompareMethod.Binary), " ", "", 1, - 1, CompareMethod.Binary) + "(" + ModH7628DK_Main.gstrPGMID + ")\r\n";

			if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, false, wkCSVData) == true)
			{
				if (fncCSV_Write_Title() == true)
				{

					blnReturn = true;
				}
				else
				{
					blnReturn = false;
				}
			}
			else
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
				{
					Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
				}
				blnReturn = false;
			}
			return blnReturn;
		}

		//***************************************************************************
		//
		//CSV書出処理
		//
		//引　数
		//戻り値
		//***************************************************************************
		private bool fncCSV_Write_Title()
		{
			bool blnReturn;
			//
			string wkCSVData;
			//日付

			wkCSVData = "";
			wkCSVData = wkCSVData + Strings.Replace(ModH7628DK_Main.gFrmプリント範囲.gudt項目Data[3].mstrName, "*", " ", 1, - 1, CompareMethod.Binary) + ",";
			wkCSVData = wkCSVData + ModH7628DK_Main.gFrmプリント範囲.txt日付From.Text + ",";


			if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, true, wkCSVData) == true)
			{
				//        呼出し回数:1回
				blnReturn = true;
			}
			else
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
				{
					Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
				}
				blnReturn = false;
			}

			if (blnReturn == true)
			{
				wkCSVData = "";
				wkCSVData = wkCSVData + ",,,,,,,,,"; //店番

				wkCSVData = wkCSVData + "顧客,,,,,,,,,,,,,,,,";
				wkCSVData = wkCSVData + "売上金額,,,,,,,,,,,,";

				if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, true, wkCSVData) == true)
				{
					//    呼出し回数:1回
					blnReturn = true;
				}
				else
				{
					if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
					{
						Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
					}
					blnReturn = false;
				}

				if (blnReturn == true)
				{
					wkCSVData = "";
					wkCSVData = wkCSVData + ",,,,,,,,,";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + "最終来店" + ",";
					wkCSVData = wkCSVData + ",,,,,,,,,,,,";
					wkCSVData = wkCSVData + "その他クレジット" + ",";
					wkCSVData = wkCSVData + "その他クレジット" + ",";
					wkCSVData = wkCSVData + ",,,,,,";

					if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, true, wkCSVData) == true)
					{
						//        呼出し回数:1回
						blnReturn = true;
					}
					else
					{
						if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
						{
							Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
						}
						blnReturn = false;
					}

					if (blnReturn == true)
					{
						wkCSVData = "";
						ModH7628DK_Main.帳票ヘッダー項目[] wkuudt帳票ヘッダー項目 = ModH7628DK_Main.gudt帳票ヘッダー項目Data;
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm1 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm2 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm3 + ",,";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm4 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm5 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm6 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm7 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm8 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm9 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm9 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm10 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm10 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm11 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm11 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm12 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm12 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm13 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm13 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm14 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm14 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm15 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm15 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm16 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm16 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm17 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm17 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm18 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm18 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm19 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm19 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm20 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm20 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm21 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm21 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm22 + ",";
						wkCSVData = wkCSVData + wkuudt帳票ヘッダー項目[4].mstrHeaderNm22 + ",";

						if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, true, wkCSVData) == true)
						{
							//        呼出し回数:1回
							blnReturn = true;
						}
						else
						{
							if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
							{
								Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
							}
							blnReturn = false;
						}

					}


				}

			}

			return blnReturn;

		}

		//***************************************************************************
		//
		//CSV書出処理
		//
		//引　数
		//戻り値
		//***************************************************************************
		private bool fncCSV_Write_Item()
		{
			//
			bool blnReturn = true;
			int W_ROW;
			int intYyyymm, k;
			System.Data.DataRow dRow;
			string Item = "";

			// Writes one line for each row of the sorted gdtbMain, skipping the yearly total rows
			// (YYYYMM 999998 or 999999) through the 900000 cut-off. Stops with message 20 at the
			// first write that fails.
			for (W_ROW = 0; W_ROW <= ModH7628DK_Main.gdtbMain.Rows.Count - 1; W_ROW++)
			{
				dRow = ModH7628DK_Main.gdtbMain.Rows[W_ROW];
				//指定店分取得
				intYyyymm = Conversions.ToInteger(dRow["YYYYMM"]);
				if (intYyyymm < 900000)
				{
					Item = "";
					Item = Item + Strings.Format(Conversions.ToInteger(dRow["TENPO"]), "0") + ",";
					// Shop 99998 is labelled as the selected-shops total and 99999 as the
					// all-shops total; every other code gets its name from gFnc店舗名称取得.
					switch (Conversions.ToInteger(dRow["TENPO"]))
					{
						case 99998:
							Item = Item + "指定店合計" + ",";
							break;
						case 99999:
							Item = Item + "店舗合計" + ",";
							break;
						default:
							Item = Item + ModH7628DK_Main.gFnc店舗名称取得(Conversions.ToInteger(dRow["TENPO"])) + ",";
							break;
					}
					Item = Item + Strings.Format(Conversions.ToInteger(dRow["YYYYMM"]), "0") + ",";
					// FLAG 2 prints 昨 and FLAG 3 prints 今. Rows created outside SubgdtbMain_Set
					// keep FLAG 0 and get an empty cell.
					switch (Conversions.ToInteger(dRow["FLAG"]))
					{
						case 2:
							Item = Item + "昨" + ",";
							break;
						case 3:
							Item = Item + "今" + ",";
							break;
						default:
							Item = Item + ",";
							break;
					}
					Item = Item + Strings.Format(Conversions.ToInteger(dRow["KYAKU"]), "0") + ",";
					// Average per customer is the integer part of URKEI divided by KYAKU; 10000
					// over 3 gives 3333. A zero or negative count or amount prints 0, which also
					// avoids dividing by zero. Average per item uses KOSU in the same way.
					if (Conversions.ToInteger(dRow["KYAKU"]) <= 0 | Conversions.ToInteger(dRow["URKEI"]) <= 0)
					{
						Item = Item + "0" + ",";
					}
					else
					{
						Item = Item + Strings.Format(Conversion.Int((double)Conversions.ToInteger(dRow["URKEI"]) / (double)Conversions.ToInteger(dRow["KYAKU"])), "0") + ",";
					}

					Item = Item + Strings.Format(Conversions.ToInteger(dRow["KOSU"]), "0") + ",";
					if (Conversions.ToInteger(dRow["KOSU"]) <= 0 | Conversions.ToInteger(dRow["URKEI"]) <= 0)
					{
						Item = Item + "0" + ",";
					}
					else
					{
						Item = Item + Strings.Format(Conversion.Int((double)Conversions.ToInteger(dRow["URKEI"]) / (double)Conversions.ToInteger(dRow["KOSU"])), "0") + ",";
					}

					Item = Item + Strings.Format(Conversions.ToInteger(dRow["URKEI"]), "0") + ",";

					// Then come the eight customer pairs KKAI/KKIN 01 to 08 and the six payment
					// pairs UKAI/UKIN 01 to 06, count before amount. That makes 9 + 16 + 12 = 37
					// cells, each followed by a comma.
					for (k = 1; k <= 8; k++)
					{
						string kei_kai = "KKAI_" + Strings.Format(k, "00");
						string kei_kin = "KKIN_" + Strings.Format(k, "00");
						Item = Item + Strings.Format(Conversions.ToInteger(dRow[kei_kai]), "0") + ",";
						Item = Item + Strings.Format(Conversions.ToInteger(dRow[kei_kin]), "0") + ",";
					}

					for (k = 1; k <= 6; k++)
					{
						string uri_kai = "UKAI_" + Strings.Format(k, "00");
						string uri_kin = "UKIN_" + Strings.Format(k, "00");
						Item = Item + Strings.Format(Conversions.ToInteger(dRow[uri_kai]), "0") + ",";
						Item = Item + Strings.Format(Conversions.ToInteger(dRow[uri_kin]), "0") + ",";
					}

					if (ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Item(ModH7628DK_Main.gstrPGMID, true, Item) == false)
					{
						if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
						{
							Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
						}
						blnReturn = false;
						return blnReturn;
					}
				}

			}

			return blnReturn;

		}
		#endregion

		#region データテーブル初期化処理
		//**************************************
		//データテーブル初期化処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private void subMainDataTable_Set()
		{
			// Defines gdtbMain, with one row per shop code and month. The primary key is (TENPO,
			// YYYYMM); NO is the month position 0 to 11 (99 for yearly totals) and FLAG is 2 or 3
			// for last or this year. Count and amount columns default to 0 so updates can add to
			// them directly. Clear removes rows only, so the columns are added once, at Load.
			ModH7628DK_Main.gdtbMain.Clear();

			DataColumn[] columns = new DataColumn[2];
			columns[0] = ModH7628DK_Main.gdtbMain.Columns.Add("TENPO", typeof(int));
			ModH7628DK_Main.gdtbMain.Columns["TENPO"].DefaultValue = 0;
			columns[1] = ModH7628DK_Main.gdtbMain.Columns.Add("YYYYMM", typeof(int));
			ModH7628DK_Main.gdtbMain.Columns["YYYYMM"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.PrimaryKey = columns;
			ModH7628DK_Main.gdtbMain.Columns.Add("NO", typeof(int));
			ModH7628DK_Main.gdtbMain.Columns["NO"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("FLAG", typeof(int));
			ModH7628DK_Main.gdtbMain.Columns["FLAG"].DefaultValue = 0;

			ModH7628DK_Main.gdtbMain.Columns.Add("KYAKU", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KYAKU"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KOSU", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KOSU"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("URKEI", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["URKEI"].DefaultValue = 0;

			// KKAI_nn holds customer counts and KKIN_nn sales amounts by customer type: 01 to 04
			// by how recent the last visit was (under 3, 6 or 12 months, or 12 or more), 05 their
			// subtotal, 06 new customers, 07 sales without a customer number and 08 everything.
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_01", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_01"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_02", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_02"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_03", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_03"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_04", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_04"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_05", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_05"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_06", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_06"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_07", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_07"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKAI_08", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKAI_08"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_01", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_01"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_02", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_02"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_03", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_03"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_04", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_04"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_05", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_05"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_06", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_06"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_07", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_07"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("KKIN_08", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["KKIN_08"].DefaultValue = 0;

			// UKAI_nn and UKIN_nn hold counts and sums of the payment rows, split by DKUBN as
			// mapped in subMain_Update_URTZT.
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_01", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_01"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_02", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_02"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_03", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_03"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_04", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_04"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_05", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_05"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKAI_06", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKAI_06"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_01", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_01"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_02", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_02"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_03", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_03"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_04", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_04"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_05", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_05"].DefaultValue = 0;
			ModH7628DK_Main.gdtbMain.Columns.Add("UKIN_06", typeof(decimal));
			ModH7628DK_Main.gdtbMain.Columns["UKIN_06"].DefaultValue = 0;

			// gdtbMainS gets the same columns and key but no rows; FncgdtbMain_店舗合計 uses it as a
			// snapshot.
			ModH7628DK_Main.gdtbMainS = ModH7628DK_Main.gdtbMain.Clone();
		}


		//**************************************
		//データテーブル初期化処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private void subKYAKUDataTable_Set()
		{
			// One row per shop, customer and visit date. The three-column key turns several sales
			// to one customer on one day into a single visit.
			ModH7628DK_Main.gdtbKyaku.Clear();
			DataColumn[] columns = new DataColumn[3];

			columns[0] = ModH7628DK_Main.gdtbKyaku.Columns.Add("TENPO", typeof(int));
			ModH7628DK_Main.gdtbKyaku.Columns["TENPO"].DefaultValue = 0;
			columns[1] = ModH7628DK_Main.gdtbKyaku.Columns.Add("KYAKU", typeof(long));
			ModH7628DK_Main.gdtbKyaku.Columns["KYAKU"].DefaultValue = 0;
			columns[2] = ModH7628DK_Main.gdtbKyaku.Columns.Add("YYYYMMDD", typeof(int));
			ModH7628DK_Main.gdtbKyaku.Columns["YYYYMMDD"].DefaultValue = 0;

			ModH7628DK_Main.gdtbKyaku.PrimaryKey = columns;
		}

		//**************************************
		//データテーブル初期化処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private void subKMFDataTable_Set()
		{
			// Maps customer code to join date in yyyymmdd form; FncKYAKU_Type_GET treats a join
			// date of 0 as none.
			ModH7628DK_Main.gdtbKmf.Clear();
			DataColumn[] columns = new DataColumn[1];

			columns[0] = ModH7628DK_Main.gdtbKmf.Columns.Add("CD", typeof(long));
			ModH7628DK_Main.gdtbKmf.Columns["CD"].DefaultValue = 0;

			ModH7628DK_Main.gdtbKmf.PrimaryKey = columns;

			ModH7628DK_Main.gdtbKmf.Columns.Add("NYUKAI", typeof(int));
			ModH7628DK_Main.gdtbKmf.Columns["NYUKAI"].DefaultValue = 0;


		}

		//**************************************
		//データテーブル初期化処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2014/06/06
		//**************************************
		private void subWorkDataTable_Set()
		{
			// One row per slip, keyed by fetch type (41 or 42), shop, date, register, 区分 and slip
			// number. URKEI_A and URKEI_B split the slip amount by department kind, and KSUU is
			// the customer count that subWork_客数_Get derives from them.
			ModH7628DK_Main.gdtbWork.Clear();
			DataColumn[] columns = new DataColumn[6];

			columns[0] = ModH7628DK_Main.gdtbWork.Columns.Add("TYPE", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["TYPE"].DefaultValue = 0;

			columns[1] = ModH7628DK_Main.gdtbWork.Columns.Add("TENPO", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["TENPO"].DefaultValue = 0;

			columns[2] = ModH7628DK_Main.gdtbWork.Columns.Add("SDATE", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["SDATE"].DefaultValue = 0;

			columns[3] = ModH7628DK_Main.gdtbWork.Columns.Add("REGNO", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["REGNO"].DefaultValue = 0;

			columns[4] = ModH7628DK_Main.gdtbWork.Columns.Add("KUBN", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["KUBN"].DefaultValue = 0;

			columns[5] = ModH7628DK_Main.gdtbWork.Columns.Add("DENP", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["DENP"].DefaultValue = 0;

			ModH7628DK_Main.gdtbWork.PrimaryKey = columns;

			ModH7628DK_Main.gdtbWork.Columns.Add("TANTO", typeof(long));
			ModH7628DK_Main.gdtbWork.Columns["TANTO"].DefaultValue = 0;

			ModH7628DK_Main.gdtbWork.Columns.Add("KYAKU", typeof(long));
			ModH7628DK_Main.gdtbWork.Columns["KYAKU"].DefaultValue = 0;

			ModH7628DK_Main.gdtbWork.Columns.Add("URKEI_A", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["URKEI_A"].DefaultValue = 0;

			ModH7628DK_Main.gdtbWork.Columns.Add("URKEI_B", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["URKEI_B"].DefaultValue = 0;

			ModH7628DK_Main.gdtbWork.Columns.Add("KSUU", typeof(int));
			ModH7628DK_Main.gdtbWork.Columns["KSUU"].DefaultValue = 0;
		}

		//**************************************
		//データテーブル初期化処理
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2014/08/21
		//**************************************
		private void subBumonCDataTable_set()
		{
			// Maps department code to its 区分2 value, which FncBumonCheck reads.
			ModH7628DK_Main.gdtbBumonC.Clear();
			DataColumn[] columns = new DataColumn[1];

			columns[0] = ModH7628DK_Main.gdtbBumonC.Columns.Add("BUMON", typeof(int));
			ModH7628DK_Main.gdtbBumonC.Columns["BUMON"].DefaultValue = 0;

			ModH7628DK_Main.gdtbBumonC.PrimaryKey = columns;

			ModH7628DK_Main.gdtbBumonC.Columns.Add("BKUBN2", typeof(decimal));
			ModH7628DK_Main.gdtbBumonC.Columns["BKUBN2"].DefaultValue = 0;
		}
		#endregion

		#region データテーブル処理
		//**************************************
		//データテーブル処理
		//
		//引数
		//intType
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private void subdtbData_To_dtbMain_Syori(int intType)
		{
			Frmモニター明細.mFrmモニター明細 Frm = ModH7628DK_Main.gFrmモニター明細;
			int intI = 0;
			int intRow_Cnt = 0;


			// Type 1 only records visits, because that year serves as history. Types 2 and 3 first
			// record every visit in the fetched rows and only then aggregate the sales, so each
			// sale is classified against all visits of its own period as well as the years fetched
			// before it, whatever order the rows come in. Types 41 and 42 collect slips into
			// gdtbWork.
			switch (intType)
			{
				case 1: //売上データーの処理（顧客来店履歴のみ）
					intRow_Cnt = Frm.gdtbOutTableT.Rows.Count;
					for (intI = 0; intI <= intRow_Cnt - 1; intI++)
					{
						subData_Syori_KYAKU(intType, Frm.gdtbOutTableT.Rows[intI]);
					}
					break;
				case 2:     //売上データーの処理（昨年）
				case 3:     //売上データーの処理（今年）
					intRow_Cnt = Frm.gdtbOutTableT.Rows.Count;
					for (intI = 0; intI <= intRow_Cnt - 1; intI++)
					{
						subData_Syori_KYAKU(intType, Frm.gdtbOutTableT.Rows[intI]);
					}
					for (intI = 0; intI <= intRow_Cnt - 1; intI++)
					{
						subData_Syori_URTZT(intType, Frm.gdtbOutTableT.Rows[intI]);
					}
					break;
				case 41:        //客数データーの処理(客数
				case 42:
					intRow_Cnt = Frm.gdtbOutTableM.Rows.Count;
					for (intI = 0; intI <= intRow_Cnt - 1; intI++)
					{
						subData_Syori_客数(intType, Frm.gdtbOutTableM.Rows[intI]);
					}
					break;
			}

			Frm = null;
		}

		/// <summary>
		/// Records one visit per shop, customer and date for cash rows (DKUBN 0) that have a
		/// customer number above 0. Duplicates collapse on the three-column key.
		/// </summary>
		private void subData_Syori_KYAKU(int intType, DataRow dRow)
		{
			int intTenpo;
			int intYyyymmdd;
			int wkintDkubn;
			long wklngKyaku;
			object[] objKey = new object[3];

			wkintDkubn = (int)Conversion.Val(dRow["DKUBN"]);
			if (wkintDkubn == 0)
			{
				//現金客数集計
				wklngKyaku = (long)Conversion.Val(dRow["KYAKU"]);
				intTenpo = (int)Conversion.Val(dRow["TENPO"]);
				intYyyymmdd = (int)Conversion.Val(dRow["S_DATE"]);

				if (wklngKyaku > 0)
				{
					// A visit is stored under the shop itself, under 99998 and under 99999, as the
					// checkboxes request. Total rows classify with their own shop code, so their
					// history is exactly the visits stored under 99998 or 99999.
					if (ModH7628DK_Main.gblnItemTenpo && FncTenpo_Check(intTenpo))
					{
						objKey[0] = intTenpo;
						objKey[1] = wklngKyaku;
						objKey[2] = intYyyymmdd;
						DataRow row = ModH7628DK_Main.gdtbKyaku.Rows.Find(objKey);
						if ((row == null))
						{
							row = ModH7628DK_Main.gdtbKyaku.NewRow();
							row["TENPO"] = intTenpo;
							row["KYAKU"] = wklngKyaku;
							row["YYYYMMDD"] = intYyyymmdd;
							ModH7628DK_Main.gdtbKyaku.Rows.Add(row);
						}
					}
					//指定店計
					if (ModH7628DK_Main.gblnSiteiTenpo && FncTenpo_Check(intTenpo))
					{
						objKey[0] = 99998;
						objKey[1] = wklngKyaku;
						objKey[2] = intYyyymmdd;
						DataRow row = ModH7628DK_Main.gdtbKyaku.Rows.Find(objKey);
						if ((row == null))
						{
							row = ModH7628DK_Main.gdtbKyaku.NewRow();
							row["TENPO"] = 99998;
							row["KYAKU"] = wklngKyaku;
							row["YYYYMMDD"] = intYyyymmdd;
							ModH7628DK_Main.gdtbKyaku.Rows.Add(row);
						}
					}
					//店舗合計
					if (ModH7628DK_Main.gblnAllTenpo)
					{
						objKey[0] = 99999;
						objKey[1] = wklngKyaku;
						objKey[2] = intYyyymmdd;
						DataRow row = ModH7628DK_Main.gdtbKyaku.Rows.Find(objKey);
						if ((row == null))
						{
							row = ModH7628DK_Main.gdtbKyaku.NewRow();
							row["TENPO"] = 99999;
							row["KYAKU"] = wklngKyaku;
							row["YYYYMMDD"] = intYyyymmdd;
							ModH7628DK_Main.gdtbKyaku.Rows.Add(row);
						}
					}

				}
			}
		}

		/// <summary>
		/// Adds one sales row to the main rows of its shop, of the selected-shops total and of the
		/// all-shops total, each only when its checkbox is on. The shop and selected-total rows
		/// also require the shop to be selected, while the all-shops row does not. The month is the
		/// one FncYYYYMM_Get reports, and a month with no prebuilt row gets a new row whose NO and
		/// FLAG stay 0.
		/// </summary>
		private void subData_Syori_URTZT(int intType, DataRow dROW)
		{
			int intTenpo;
			int intYyyymm;
			int intYyyymmdd;
			object[] objKey = new object[2];


			intTenpo = (int)Conversion.Val(dROW["TENPO"]);
			intYyyymmdd = (int)Conversion.Val(dROW["S_DATE"]);
			intYyyymm = FncYYYYMM_Get(intYyyymmdd);

			if (ModH7628DK_Main.gblnItemTenpo && FncTenpo_Check(intTenpo))
			{
				objKey[0] = intTenpo;
				objKey[1] = intYyyymm;
				DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);

				if ((row == null))
				{
					row = ModH7628DK_Main.gdtbMain.NewRow();
					row["TENPO"] = intTenpo;
					row["YYYYMM"] = intYyyymm;
					// The new row is filled before Rows.Add; passing it by ref lets the same
					// helper work on new and existing rows alike.
					subMain_Update_URTZT(intType, ref row, dROW);
					ModH7628DK_Main.gdtbMain.Rows.Add(row);
				}
				else
				{
					subMain_Update_URTZT(intType, ref row, dROW);
				}
			}
			//指定店計
			if (ModH7628DK_Main.gblnSiteiTenpo && FncTenpo_Check(intTenpo))
			{
				objKey[0] = 99998;
				objKey[1] = intYyyymm;
				DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);

				if ((row == null))
				{
					row = ModH7628DK_Main.gdtbMain.NewRow();
					row["TENPO"] = 99998;
					row["YYYYMM"] = intYyyymm;
					subMain_Update_URTZT(intType, ref row, dROW);
					ModH7628DK_Main.gdtbMain.Rows.Add(row);
				}
				else
				{
					subMain_Update_URTZT(intType, ref row, dROW);
				}
			}
			//店舗合計
			if (ModH7628DK_Main.gblnAllTenpo)
			{
				objKey[0] = 99999;
				objKey[1] = intYyyymm;
				DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);

				if ((row == null))
				{
					row = ModH7628DK_Main.gdtbMain.NewRow();
					row["TENPO"] = 99999;
					row["YYYYMM"] = intYyyymm;
					subMain_Update_URTZT(intType, ref row, dROW);
					ModH7628DK_Main.gdtbMain.Rows.Add(row);
				}
				else
				{
					subMain_Update_URTZT(intType, ref row, dROW);
				}
			}
		}

		/// <summary>
		/// Adds one source row into a main row. DKUBN 0 is a sale: DATA2 adds to KOSU and DATA3 to
		/// URKEI and KKIN_08. DATA3 then goes either to KKIN_07 or to the recency bucket from
		/// FncKYAKU_Type_GET, with buckets 1 to 4 also added to KKIN_05 and new customers to
		/// KKIN_06 only. Other DKUBN values are payment rows: the count moves by +1 or -1 depending
		/// on the sign of DATA1 and the amount by DATA1, so DATA1 of -500 gives count -1 and amount
		/// -500.
		/// </summary>
		private void subMain_Update_URTZT(int intType, ref DataRow RowM, DataRow dROW)
		{
			int wkintDKUBN;
			int wkintDATA1;
			int wkintDATA2;
			int wkintDATA3;
			long wklngKyaku;
			int intTenpo;
			int intYyyymmdd;

			// The shop used for classification comes from the main row, so total rows classify
			// against the history stored under 99998 or 99999.
			intTenpo = (int)Conversion.Val(RowM["TENPO"]);
			wklngKyaku = (long)Conversion.Val(dROW["KYAKU"]);
			intYyyymmdd = (int)Conversion.Val(dROW["S_DATE"]);
			wkintDKUBN = (int)Conversion.Val(dROW["DKUBN"]);
			wkintDATA1 = (int)Conversion.Val(dROW["DATA1"]);
			wkintDATA2 = (int)Conversion.Val(dROW["DATA2"]);
			wkintDATA3 = (int)Conversion.Val(dROW["DATA3"]);

			switch (wkintDKUBN)
			{
				case 0:
					RowM["KOSU"] = Conversions.ToInteger(RowM["KOSU"]) + wkintDATA2;
					RowM["URKEI"] = Conversions.ToInteger(RowM["URKEI"]) + wkintDATA3;
					RowM["KKIN_08"] = Conversions.ToInteger(RowM["KKIN_08"]) + wkintDATA3;
					// Customer 0 marks a sale without a customer number; it goes to the free
					// bucket and is never classified.
					if (wklngKyaku == 0)
					{
						//顧客なし（フリー）
						RowM["KKIN_07"] = Conversions.ToInteger(RowM["KKIN_07"]) + wkintDATA3;
					}
					else
					{
						switch (FncKYAKU_Type_GET(wklngKyaku, intTenpo, intYyyymmdd))
						{
							case 1: //3ヶ月未満
								RowM["KKIN_01"] = Conversions.ToInteger(RowM["KKIN_01"]) + wkintDATA3;
								RowM["KKIN_05"] = Conversions.ToInteger(RowM["KKIN_05"]) + wkintDATA3;
								break;
							case 2: //6ヶ月未満
								RowM["KKIN_02"] = Conversions.ToInteger(RowM["KKIN_02"]) + wkintDATA3;
								RowM["KKIN_05"] = Conversions.ToInteger(RowM["KKIN_05"]) + wkintDATA3;
								break;
							case 3: //12ヶ月未満
								RowM["KKIN_03"] = Conversions.ToInteger(RowM["KKIN_03"]) + wkintDATA3;
								RowM["KKIN_05"] = Conversions.ToInteger(RowM["KKIN_05"]) + wkintDATA3;
								break;
							case 4:     //12ヶ月以上
								RowM["KKIN_04"] = Conversions.ToInteger(RowM["KKIN_04"]) + wkintDATA3;
								RowM["KKIN_05"] = Conversions.ToInteger(RowM["KKIN_05"]) + wkintDATA3;
								break;
							case 6:     //新顧客
								RowM["KKIN_06"] = Conversions.ToInteger(RowM["KKIN_06"]) + wkintDATA3;
								break;
						}
					}

					break;
				case 1:
					if (wkintDATA1 >= 0)
					{
						RowM["UKAI_01"] = Conversions.ToInteger(RowM["UKAI_01"]) + 1;
					}
					else
					{
						RowM["UKAI_01"] = Conversions.ToInteger(RowM["UKAI_01"]) - 1;
					}
					RowM["UKIN_01"] = Conversions.ToInteger(RowM["UKIN_01"]) + wkintDATA1;
					break;
				// DKUBN 2 splits on DATA3: 1 goes to pair 02 and anything else to pair 03, which
				// DKUBN 4 and 7 also use.
				case 2:
					if (wkintDATA3 == 1)
					{
						//仕入掛
						if (wkintDATA1 >= 0)
						{
							RowM["UKAI_02"] = Conversions.ToInteger(RowM["UKAI_02"]) + 1;
						}
						else
						{
							RowM["UKAI_02"] = Conversions.ToInteger(RowM["UKAI_02"]) - 1;
						}
						RowM["UKIN_02"] = Conversions.ToInteger(RowM["UKIN_02"]) + wkintDATA1;

					}
					else
					{
						//仕入持
						if (wkintDATA1 >= 0)
						{
							RowM["UKAI_03"] = Conversions.ToInteger(RowM["UKAI_03"]) + 1;
						}
						else
						{
							RowM["UKAI_03"] = Conversions.ToInteger(RowM["UKAI_03"]) - 1;
						}
						RowM["UKIN_03"] = Conversions.ToInteger(RowM["UKIN_03"]) + wkintDATA1;

					}
					break;
				case 3:
					if (wkintDATA1 >= 0)
					{
						RowM["UKAI_06"] = Conversions.ToInteger(RowM["UKAI_06"]) + 1;
					}
					else
					{
						RowM["UKAI_06"] = Conversions.ToInteger(RowM["UKAI_06"]) - 1;
					}
					RowM["UKIN_06"] = Conversions.ToInteger(RowM["UKIN_06"]) + wkintDATA1;
					break;
				case 4:
				case 7: //直納
					if (wkintDATA1 >= 0)
					{
						RowM["UKAI_03"] = Conversions.ToInteger(RowM["UKAI_03"]) + 1;
					}
					else
					{
						RowM["UKAI_03"] = Conversions.ToInteger(RowM["UKAI_03"]) - 1;
					}
					RowM["UKIN_03"] = Conversions.ToInteger(RowM["UKIN_03"]) + wkintDATA1;
					break;
				case 5:
					if (wkintDATA1 >= 0)
					{
						RowM["UKAI_04"] = Conversions.ToInteger(RowM["UKAI_04"]) + 1;
					}
					else
					{
						RowM["UKAI_04"] = Conversions.ToInteger(RowM["UKAI_04"]) - 1;
					}
					RowM["UKIN_04"] = Conversions.ToInteger(RowM["UKIN_04"]) + wkintDATA1;
					break;
				case 6:
					if (wkintDATA1 >= 0)
					{
						RowM["UKAI_05"] = Conversions.ToInteger(RowM["UKAI_05"]) + 1;
					}
					else
					{
						RowM["UKAI_05"] = Conversions.ToInteger(RowM["UKAI_05"]) - 1;
					}
					RowM["UKIN_05"] = Conversions.ToInteger(RowM["UKIN_05"]) + wkintDATA1;
					break;
			}
		}

		/// <summary>
		/// Returns 6 (new) when the customer is missing from gdtbKmf, has join date 0, or joined in
		/// the same calendar month as the sale; a join date of 20240503 and a sale on 20240515 both
		/// give 202405. Otherwise it returns 1 to 4 from FncKYAKU_Type_GET_Sub.
		/// </summary>
		private int FncKYAKU_Type_GET(long lngkyaku, int intTenpo, int intYyyymmdd)
		{
			int intReturn = 0;
			//客数立換分類
			object[] objKey = new object[1];

			objKey[0] = lngkyaku;
			DataRow dRow = ModH7628DK_Main.gdtbKmf.Rows.Find(objKey);
			//存在しない得意先は新規
			if ((dRow == null))
			{
				intReturn = 6;
			}
			else if (Conversion.Val(dRow["NYUKAI"]) == 0)
			{
				//入会日なしは新規
				intReturn = 6;
			}
			else if (Conversion.Int(Conversion.Val(dRow["NYUKAI"]) / 100) == Conversion.Int(intYyyymmdd / 100d))
			{
				//入会日を含む月の売上は新規
				intReturn = 6;
			}
			else
			{
				intReturn = FncKYAKU_Type_GET_Sub(lngkyaku, intTenpo, intYyyymmdd);
			}

			return intReturn;
		}

		/// <summary>
		/// Checks the windows in order 3, 6, 12 and returns on the first hit, so the most recent
		/// visit decides the bucket. A customer seen in both the last 3 and the last 9 months gets
		/// 1. The windows end the day before the sale and do not overlap: [date-3 months, date-1
		/// day], [date-6 months, date-3 months-1 day] and [date-12 months, date-6 months-1 day];
		/// anything older gives 4. Example for a sale on 20240515: 20240215–20240514 gives 1,
		/// 20231115–20240214 gives 2, 20230515–20231114 gives 3, and otherwise 4.
		/// </summary>
		private int FncKYAKU_Type_GET_Sub(long lngkyaku, int intTenpo, int intYyyymmdd)
		{
			int intReturn = 0;

			if (FncKYAKU_Type_GET_Sub_A(3, lngkyaku, intTenpo, intYyyymmdd))
			{
				//3ヶ月未満
				intReturn = 1;
			}
			else if (FncKYAKU_Type_GET_Sub_A(6, lngkyaku, intTenpo, intYyyymmdd))
			{
				//6ヶ月未満
				intReturn = 2;
			}
			else if (FncKYAKU_Type_GET_Sub_A(12, lngkyaku, intTenpo, intYyyymmdd))
			{
				//12ヶ月未満
				intReturn = 3;
			}
			else
			{
				//12ヶ月以上
				intReturn = 4;
			}

			return intReturn;
		}

		/// <summary>
		/// Looks for a visit by the same shop code and customer inside the window for intType 3, 6
		/// or 12, stopping at the first hit. The date text "2024/05/15" is built with Format and
		/// parsed by ToDate. AddMonths clamps to the end of the month, so a sale on 20240531 starts
		/// its 3-month window at 20240229.
		/// </summary>
		private bool FncKYAKU_Type_GET_Sub_A(int intType, long lngkyaku, int intTenpo, int intYyyymmdd)
		{

			bool blnReturn = false;
			DateTime datDate;
			int intI;
			int wkintTENPO;
			int wkintYMD2 = 0;
			int wkintYMD1 = 0;
			long wklngDATA_Kyaku;

			//日付の計算
			datDate = Conversions.ToDate(Strings.Format(intYyyymmdd, "0000/00/00"));

			switch (intType)
			{
				case 3:
					wkintYMD1 = Conversions.ToInteger(Strings.Format(datDate.AddMonths(-3), "yyyyMMdd"));
					wkintYMD2 = Conversions.ToInteger(Strings.Format(datDate.AddDays(-1), "yyyyMMdd"));
					break;
				case 6:
					wkintYMD1 = Conversions.ToInteger(Strings.Format(datDate.AddMonths(-6), "yyyyMMdd"));
					wkintYMD2 = Conversions.ToInteger(Strings.Format(datDate.AddMonths(-3).AddDays(-1), "yyyyMMdd"));
					break;
				case 12:
					wkintYMD1 = Conversions.ToInteger(Strings.Format(datDate.AddMonths(-12), "yyyyMMdd"));
					wkintYMD2 = Conversions.ToInteger(Strings.Format(datDate.AddMonths(-6).AddDays(-1), "yyyyMMdd"));
					break;
			}

			// Each call scans every stored visit, so classification time grows with the number of
			// visits times the number of rows classified.
			for (intI = 0; intI <= ModH7628DK_Main.gdtbKyaku.Rows.Count - 1; intI++)
			{
				DataRow dRow = ModH7628DK_Main.gdtbKyaku.Rows[intI];
				wkintTENPO = (int)Conversion.Val(dRow["TENPO"]);
				wklngDATA_Kyaku = (long)Conversion.Val(dRow["KYAKU"]);
				int wkintYyyymmdd = (int)Conversion.Val(dRow["YYYYMMDD"]);

				if (intTenpo == wkintTENPO && lngkyaku == wklngDATA_Kyaku)
				{
					if (wkintYyyymmdd >= wkintYMD1 && wkintYyyymmdd <= wkintYMD2)
					{
						blnReturn = true;
						break;
					}
				}
			}

			return blnReturn;

		}


		/// <summary>
		/// Returns the selection flag of the shop with this code in the dialog's shop selector. The
		/// loop always runs to the end, so with duplicate codes the last entry wins, and an unknown
		/// code gives false.
		/// </summary>
		private bool FncTenpo_Check(int intTenpo)
		{
			//指定店舗の選択状態を返す
			bool blnReturn = false;
			int intI;
			int intMax;
			Frmプリント範囲.mFrmプリント範囲 Frm = ModH7628DK_Main.gFrmプリント範囲;


			intMax = Frm.gFrm店舗選択.mintTenpo_Max;
			for (intI = 0; intI <= intMax - 1; intI++)
			{
				if (Frm.gFrm店舗選択.mudtTENPO_SET[intI].intCd == intTenpo)
				{
					blnReturn = Frm.gFrm店舗選択.mudtTENPO_SET[intI].blnTSEL;
				}
			}

			Frm = null;
			return blnReturn;

		}

		/// <summary>
		/// Hands a single date to the shared date-management object as both start and end, and
		/// returns the year-month the object reports in mintStart年月度. This overwrites the object's
		/// start and end dates, so no caller can rely on values set there earlier.
		/// </summary>
		private int FncYYYYMM_Get(int intYyyymmdd)
		{
			int intReturn = 0;
			cls共通.mCls日付管理 obj日付管理 = ModH7628DK_Main.gobj日付管理;

			obj日付管理.mintStartDate = intYyyymmdd;
			obj日付管理.mintEndDate = intYyyymmdd;
			obj日付管理.Fnc日付範囲取得();
			obj日付管理.Fnc年月範囲取得();
			intReturn = obj日付管理.mintStart年月度;
			obj日付管理 = null;

			return intReturn;

		}

		//**************************************
		//データー処理（客数データ
		//
		//引数
		//dRow=データーテーブルの一列
		//
		//戻り値
		//なし
		//
		//作成
		//2010/07/23
		//**************************************
		private void subData_Syori_客数(int intType, DataRow dROW)
		{
			int intKUBN;
			int intTenpo;
			int intPBno;
			int intYyyymmdd;
			int intDenp;
			long lngTanto;
			long lngKyaku;
			object[] objKey = new object[6];

			//店別
			intTenpo = (int)Conversion.Val(dROW["TENPO"]);
			//日付
			intYyyymmdd = (int)Conversion.Val(dROW["S_DATE"]);
			//レジ番号
			intPBno = (int)Conversion.Val(dROW["REGNO"]);
			//区分
			intKUBN = (int)Conversion.Val(dROW["KUBN"]);
			//担当
			lngTanto = (long)Conversion.Val(dROW["TANTO"]);
			//客数
			lngKyaku = (long)Conversion.Val(dROW["KYAKU"]);
			//伝票
			intDenp = (int)Conversion.Val(dROW["DENP"]);

			//客数
			objKey[0] = intType;
			objKey[1] = intTenpo;
			objKey[2] = intYyyymmdd;
			objKey[3] = intPBno;
			objKey[4] = intKUBN;
			objKey[5] = intDenp;
			// All rows of one slip share this key and collapse into one work row: TANTO and KYAKU
			// come from the first row seen, and URKEI accumulates over all of them. The type in
			// the key keeps the two fetches apart even for the same slip key.
			DataRow row = ModH7628DK_Main.gdtbWork.Rows.Find(objKey);
			if ((row == null))
			{
				row = ModH7628DK_Main.gdtbWork.NewRow();
				row["TYPE"] = intType;
				row["TENPO"] = intTenpo;
				row["SDATE"] = intYyyymmdd;
				row["REGNO"] = intPBno;
				row["KUBN"] = intKUBN;
				row["DENP"] = intDenp;
				row["TANTO"] = lngTanto;
				row["KYAKU"] = lngKyaku;
				subWork_Update_客数(ref row, dROW);
				ModH7628DK_Main.gdtbWork.Rows.Add(row);
			}
			else
			{
				subWork_Update_客数(ref row, dROW);
			}
		}

		//********************
		//ワークテーブルを更新する  現金客数、レジ客数、掛０客数
		//********************
		private void subWork_Update_客数(ref DataRow RowW, DataRow dRow)
		{
			int wkintBumon;         //部門
			int wkintURKEI;          //売上金額
			//部門判定
			wkintBumon = (int)Conversion.Val(dRow["BUMON"]);
			wkintURKEI = (int)Conversion.Val(dRow["URKEI"]);

			// A 区分2 value of 1 sends the amount to URKEI_B; 0 (also returned for unknown
			// departments) and 2 send it to URKEI_A, and any other value adds nothing.
			switch (FncBumonCheck(wkintBumon))
			{
				case 0: //現金客数以外
				case 2: //0持客数
					RowW["URKEI_A"] = Conversions.ToInteger(RowW["URKEI_A"]) + wkintURKEI;
					break;
				case 1: //現金客数部門
					RowW["URKEI_B"] = Conversions.ToInteger(RowW["URKEI_B"]) + wkintURKEI;
					break;
			}


		}

		//**************************************
		//集計値編集
		//　客数データの算出
		//
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/07/21
		//**************************************
		private void subWork_客数_Get()
		{
			int intI;


			for (intI = 0; intI <= ModH7628DK_Main.gdtbWork.Rows.Count - 1; intI++)
			{
				DataRow dRow = ModH7628DK_Main.gdtbWork.Rows[intI];
				int wkKUBN = Conversions.ToInteger(dRow["KUBN"]);

				// KSUU per slip: 区分 2 gives -1 and 94 gives 2. 区分 1 gives 1 and 93 gives -2, but
				// only when URKEI_A is non-zero (A+B differs from B exactly then), and 0
				// otherwise; any other 区分 keeps 0. For example, a 区分 1 slip with URKEI_A 0 and
				// URKEI_B 500 counts 0, and with URKEI_A 300 it counts 1.
				switch (wkKUBN) //1:売上 2:返品 93:掛指定店 94:レジ指定店
				{
					case 2:     //返品
						dRow["KSUU"] = -1;
						break;
					case 94:        //レジ指定店
						dRow["KSUU"] = 2;
						break;
					case 1:     //1:売上
						if (Conversions.ToInteger(dRow["URKEI_A"]) + Conversions.ToInteger(dRow["URKEI_B"]) != Conversions.ToInteger(dRow["URKEI_B"]))
						{
							dRow["KSUU"] = 1;
						}
						else
						{
							dRow["KSUU"] = 0;
						}
						break;
					case 93:        //掛指定店
						if (Conversions.ToInteger(dRow["URKEI_A"]) + Conversions.ToInteger(dRow["URKEI_B"]) != Conversions.ToInteger(dRow["URKEI_B"]))
						{
							dRow["KSUU"] = -2;
						}
						else
						{
							dRow["KSUU"] = 0;
						}
						break;
				}
			}
		}

		//**************************************
		//ワークのデータを売上データのメインテーブル
		//に転送する
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/07/20
		//**************************************
		private void subWork_To_Main()
		{
			int intI;
			int intTenpo;
			int intSdate;
			int intYyyymm;
			object[] objKey = new object[2];


			// Spreads each slip's KSUU into the shop, selected-total and all-shops rows of its
			// month, following the same checkbox rules as subData_Syori_URTZT. It has to run after
			// subWork_客数_Get has set KSUU.
			for (intI = 0; intI <= ModH7628DK_Main.gdtbWork.Rows.Count - 1; intI++)
			{
				DataRow dRow = ModH7628DK_Main.gdtbWork.Rows[intI];
				//指定店分取得
				intSdate = (int)Conversion.Val(dRow["SDATE"]);     //処理日
				intTenpo = (int)Conversion.Val(dRow["TENPO"]);     //店舗
				intYyyymm = FncYYYYMM_Get(intSdate);
				if (ModH7628DK_Main.gblnItemTenpo && FncTenpo_Check(intTenpo))
				{
					objKey[0] = intTenpo;
					objKey[1] = intYyyymm;
					DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);
					if ((row == null))
					{
						row = ModH7628DK_Main.gdtbMain.NewRow();
						row["TENPO"] = intTenpo;
						row["YYYYMM"] = intYyyymm;
						subMain_Update_客数(ref row, dRow);
						ModH7628DK_Main.gdtbMain.Rows.Add(row);
					}
					else
					{
						subMain_Update_客数(ref row, dRow);
					}
				}
				//指定店計
				if (ModH7628DK_Main.gblnSiteiTenpo && FncTenpo_Check(intTenpo))
				{
					objKey[0] = 99998;
					objKey[1] = intYyyymm;
					DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);
					if ((row == null))
					{
						row = ModH7628DK_Main.gdtbMain.NewRow();
						row["TENPO"] = 99998;
						row["YYYYMM"] = intYyyymm;
						subMain_Update_客数(ref row, dRow);
						ModH7628DK_Main.gdtbMain.Rows.Add(row);
					}
					else
					{
						subMain_Update_客数(ref row, dRow);
					}
				}
				//店舗合計
				if (ModH7628DK_Main.gblnAllTenpo)
				{
					objKey[0] = 99999;
					objKey[1] = intYyyymm;
					DataRow row = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);
					if ((row == null))
					{
						row = ModH7628DK_Main.gdtbMain.NewRow();
						row["TENPO"] = 99999;
						row["YYYYMM"] = intYyyymm;
						subMain_Update_客数(ref row, dRow);
						ModH7628DK_Main.gdtbMain.Rows.Add(row);
					}
					else
					{
						subMain_Update_客数(ref row, dRow);
					}
				}
			}




		}


		//********************
		//メインテーブルを更新する  現金客数、レジ客数、掛０客数
		//********************
		private void subMain_Update_客数(ref DataRow RowM, DataRow RowW)
		{
			int intKsuu;
			int intTenpo;
			int intSdate;
			long lngKyaku;
			lngKyaku = (long)Conversion.Val(RowW["KYAKU"]);
			intSdate = (int)Conversion.Val(RowW["SDATE"]);
			intKsuu = (int)Conversion.Val(RowW["KSUU"]);
			intTenpo = (int)Conversion.Val(RowM["TENPO"]);
			// KSUU is added to KYAKU and KKAI_08, and then either to KKAI_07 for customer 0 or to
			// the recency bucket, with buckets 1 to 4 also added to KKAI_05 and new customers to
			// KKAI_06. Classification again uses the main row's shop code and the slip date.
			RowM["KYAKU"] = Conversions.ToInteger(RowM["KYAKU"]) + intKsuu;
			RowM["KKAI_08"] = Conversions.ToInteger(RowM["KKAI_08"]) + intKsuu;
			if (lngKyaku == 0)
			{
				//顧客なし（フリー）
				RowM["KKAI_07"] = Conversions.ToInteger(RowM["KKAI_07"]) + intKsuu;
			}
			else
			{
				switch (FncKYAKU_Type_GET(lngKyaku, intTenpo, intSdate))
				{
					case 1: //3ヶ月未満
						RowM["KKAI_01"] = Conversions.ToInteger(RowM["KKAI_01"]) + intKsuu;
						RowM["KKAI_05"] = Conversions.ToInteger(RowM["KKAI_05"]) + intKsuu;
						break;
					case 2: //6ヶ月未満
						RowM["KKAI_02"] = Conversions.ToInteger(RowM["KKAI_02"]) + intKsuu;
						RowM["KKAI_05"] = Conversions.ToInteger(RowM["KKAI_05"]) + intKsuu;
						break;
					case 3: //12ヶ月未満
						RowM["KKAI_03"] = Conversions.ToInteger(RowM["KKAI_03"]) + intKsuu;
						RowM["KKAI_05"] = Conversions.ToInteger(RowM["KKAI_05"]) + intKsuu;
						break;
					case 4: //12ヶ月以上
						RowM["KKAI_04"] = Conversions.ToInteger(RowM["KKAI_04"]) + intKsuu;
						RowM["KKAI_05"] = Conversions.ToInteger(RowM["KKAI_05"]) + intKsuu;
						break;
					case 6: //新顧客
						RowM["KKAI_06"] = Conversions.ToInteger(RowM["KKAI_06"]) + intKsuu;
						break;
				}
			}


		}


		/// <summary>
		/// Returns the department's 区分2 value, or 0 when the department is not in gdtbBumonC; Val
		/// of the decimal column is cast to int.
		/// </summary>
		private int FncBumonCheck(int intBumon)
		{
			int intReturn = 0;
			object[] objKey = new object[1];

			objKey[0] = intBumon;
			DataRow dRow = ModH7628DK_Main.gdtbBumonC.Rows.Find(objKey);
			//存在しない部門は現金以外
			if ((dRow == null))
			{
				intReturn = 0;
			}
			else
			{
				intReturn = (int)Conversion.Val(dRow["BKUBN2"]);
				//区分２＝１は現金客数部門、区分２＝２は有人客数
			}

			return intReturn;
		}
		#endregion


		/// <summary>
		/// Runs the whole aggregation in twelve steps and advances the progress bar before each:
		/// date ranges, join dates, three sales fetches, two slip fetches, slip counting and
		/// transfer, yearly totals, sorting and counting. Each step runs only while every earlier
		/// step succeeded. A cancel in a monitor fetch leaves mdecRec_Cnt at 0, so nothing is
		/// output. The progress bar and message line are cleared at the end in every case.
		/// </summary>
		private bool Fncプリント実行処理()
		{
			bool blnReturn = true;
			string wksbyOrderBy = " TENPO ,NO , YYYYMM ";
			DataTable dTbl;
			DataView dView;
			Frmプリント範囲.mFrmプリント範囲 Frm;
			Frm = ModH7628DK_Main.gFrmプリント範囲;

			//=プログレスＰバー準備

			Frm.CntFP.mcntFPintPbar[0] = 12;
			Frm.CntFP.mcntFPintPbar[1] = 1;
			Frm.CntFP.cntsubFP_Disp(6);

			//メッセージ

			if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(37, 37) == true)
			{
				ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg =  ModH7628DK_Main.gobjCommDB.mstrMsg_1;
			}
			ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			SubRBox_CBox_Set();

			// The group-1 boxes decide which rows are built: per shop, the 99998 total of selected
			// shops and the 99999 total of all shops. They must be read before Sub日付管理_Set builds
			// the month rows.
			ModH7628DK_Main.gblnItemTenpo = ModH7628DK_Main.gFrmプリント範囲.chk1_1.Checked;
			ModH7628DK_Main.gblnSiteiTenpo = ModH7628DK_Main.gFrmプリント範囲.chk1_2.Checked;
			ModH7628DK_Main.gblnAllTenpo = ModH7628DK_Main.gFrmプリント範囲.chk1_3.Checked;
			// Month text such as "2024/05" becomes 202405; text that is still not a number after
			// the slashes are removed throws here.
			ModH7628DK_Main.gintYYYYMM = Conversions.ToInteger(Strings.Replace(Frm.txt年月From.Text, "/", "", 1, - 1, CompareMethod.Binary));

			// Clears the rows of the per-run tables but keeps gdtbBumonC, which Load filled once.
			ModH7628DK_Main.gdtbMain.Clear();
			ModH7628DK_Main.gdtbKyaku.Clear();
			ModH7628DK_Main.gdtbKmf.Clear();
			ModH7628DK_Main.gdtbWork.Clear();
			mdecRec_Cnt = 0;

			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 2;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				//終了日付を考える.....年月
				cls共通.mCls日付管理 obj日付管理 = ModH7628DK_Main.gobj日付管理;
				// The week start, fiscal-year start and closing day go to the date-management
				// object before Sub日付管理_Set asks it for ranges.
				obj日付管理.mint週開始 = ModH7628DK_Main.gintIni週開始曜日;
				obj日付管理.mint期首 = ModH7628DK_Main.gint期首;
				obj日付管理.mint締日 = ModH7628DK_Main.gint締日;
				Sub日付管理_Set();
				obj日付管理 = null;
			}
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 3;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				//顧客マスタ（入会日）取得
				blnReturn = FncKMF_Nyukai_Get();
			}

			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 4;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				// The oldest year is fetched first, then last year, then this year, so visit
				// history from earlier years is already stored when a later year is classified.
				blnReturn = Fncデーター取得_売上(1);
			}
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 5;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				blnReturn = Fncデーター取得_売上(2);
			}
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 6;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				blnReturn = Fncデーター取得_売上(3);
			}
			//客数抽出

			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 7;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				// Slip fetches come after the sales fetches, so gdtbKyaku already holds all three
				// years of visits when subWork_To_Main classifies the customer counts.
				blnReturn = Fnc客数_Get(41);
			}
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 8;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				blnReturn = Fnc客数_Get(42);
			}
			//ワーク売り上げテーブルの集計値算出

			//0客数の取得

			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 9;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				subWork_客数_Get();
				//ワークテーブルのメインテーブルへの集計
				subWork_To_Main();
			}
			//合計テーブルの作成処理
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 10;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				blnReturn = FncgdtbMain_店舗合計();
			}
			//並べ替え
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 11;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				// Copies the rows in TENPO, NO, YYYYMM order into a clone that has the same
				// columns and key, then replaces gdtbMain with it so later readers see the sorted
				// order. Within a shop, each month position lists last year before this year (NO 0
				// gives 202304, then 202404), and the NO 99 totals 999998 and 999999 come last.
				dView = ModH7628DK_Main.gdtbMain.DefaultView;
				dTbl = ModH7628DK_Main.gdtbMain.Clone();

				dView.Sort = wksbyOrderBy;
				foreach (DataRowView drv in dView)
				{
					dTbl.ImportRow(drv.Row);
				}
				ModH7628DK_Main.gdtbMain.Clear();
				ModH7628DK_Main.gdtbMain = dTbl;
			}
			//件数チェック
			if (blnReturn)
			{
				Frm.CntFP.mcntFPintPbar[1] = 12;
				Frm.CntFP.cntsubFP_Disp(6);
				Frm.CntFP.Refresh();
				// The count includes the yearly total rows. Zero rows shows message 15 and moves
				// focus to the shop field, or to the date field when the shop field is disabled.
				mdecRec_Cnt = ModH7628DK_Main.gdtbMain.Rows.Count;
				if (mdecRec_Cnt == 0)
				{
					if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(15, 15) == true)
					{
						Interaction.MsgBox(ModH7628DK_Main.gobjCommDB.mstrMsg_1, Constants.vbOKOnly, null);
					}
					if (Frm.txt店舗From.Enabled)
					{
						Frm.txt店舗From.Focus();
					}
					else
					{
						Frm.txt日付From.Focus();
					}
					Frm.CntFP.mcntFPintPbar[1] = 0;
					Frm.CntFP.cntsubFP_Disp(6);
				}
			}

			Frm.CntFP.mcntFPintPbar[0] = 0;
			Frm.CntFP.cntsubFP_Disp(6);
			Frm.CntFP.mcntFPstrMsg = "";
			Frm.CntFP.cntsubFP_Disp(5);
			Frm.CntFP.Refresh();
			Frm = null;

			return blnReturn;
		}

		//**************************************
		//表示即印字２
		//プレビュー処理の為のメインテーブルT
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private bool FncgdtbMain_店舗合計()
		{
			bool blnReturn = true;
			int intYyyymm = 0;
			DataRow dRow;
			DataRow dRowS;
			object[] objKey = new object[2];
			// gdtbMain is copied into gdtbMainS first, so the total rows added below are not
			// summed again. Each FLAG 2 row is added into (TENPO, 999998) and each FLAG 3 row into
			// (TENPO, 999999), both created with NO 99; rows with any other FLAG are skipped. The
			// method always returns true.
			ModH7628DK_Main.gdtbMainS.Clear();

			//テーブルクローン
			for (int intI = 0; intI <= ModH7628DK_Main.gdtbMain.Rows.Count - 1; intI++)
			{
				dRow = ModH7628DK_Main.gdtbMain.Rows[intI];
				ModH7628DK_Main.gdtbMainS.ImportRow(dRow);
			}
			//処理中ﾃﾞｰﾀを集計に加算
			for (int intI = 0; intI <= ModH7628DK_Main.gdtbMainS.Rows.Count - 1; intI++)
			{
				dRowS = ModH7628DK_Main.gdtbMainS.Rows[intI];
				switch (Conversions.ToInteger(dRowS["FLAG"]))
				{
					case 2:
						intYyyymm = 999998;
						break;
					case 3:
						intYyyymm = 999999;
						break;
					default:
						//今年・昨年のどちらの年度でもない月は合計しない
						continue;
				}
				//店で検索する
				objKey[0] = Conversions.ToInteger(dRowS["TENPO"]);
				objKey[1] = intYyyymm;
				dRow = ModH7628DK_Main.gdtbMain.Rows.Find(objKey);
				if ((dRow == null))
				{
					dRow = ModH7628DK_Main.gdtbMain.NewRow();
					dRow["TENPO"] = Conversions.ToInteger(dRowS["TENPO"]);
					dRow["YYYYMM"] = intYyyymm;
					dRow["NO"] = 99;
					dRow["FLAG"] = Conversions.ToInteger(dRowS["FLAG"]);
					subgdtbMain_Tenpo_Total_Set(ref dRow, dRowS);
					ModH7628DK_Main.gdtbMain.Rows.Add(dRow);
				}
				else
				{
					subgdtbMain_Tenpo_Total_Set(ref dRow, dRowS);
				}
			}

			return blnReturn;

		}

		//プレビュー処理の為のメインテーブルT
		//引数
		//なし
		//
		//戻り値
		//なし
		//
		//作成
		//2010/08/04
		//**************************************
		private void subgdtbMain_Tenpo_Total_Set(ref DataRow RowM, DataRow RowS)
		{
			// Adds every count and amount column of a month row into the total row. Each value
			// passes through ToInteger, so the sums must fit in an int.
			RowM["KYAKU"] = Conversions.ToInteger(RowM["KYAKU"]) + Conversions.ToInteger(RowS["KYAKU"]);
			RowM["KOSU"] = Conversions.ToInteger(RowM["KOSU"]) + Conversions.ToInteger(RowS["KOSU"]);
			RowM["URKEI"] = Conversions.ToInteger(RowM["URKEI"]) + Conversions.ToInteger(RowS["URKEI"]);

			for (int intI = 1; intI <= 8; intI++)
			{
				string kei_kai = "KKAI_" + Strings.Format(intI, "00");
				string kei_kin = "KKIN_" + Strings.Format(intI, "00");
				RowM[kei_kai] = Conversions.ToInteger(RowM[kei_kai]) + Conversions.ToInteger(RowS[kei_kai]);
				RowM[kei_kin] = Conversions.ToInteger(RowM[kei_kin]) + Conversions.ToInteger(RowS[kei_kin]);
			}
			for (int intI = 1; intI <= 6; intI++)
			{
				string uri_kai = "UKAI_" + Strings.Format(intI, "00");
				string uri_kin = "UKIN_" + Strings.Format(intI, "00");
				RowM[uri_kai] = Conversions.ToInteger(RowM[uri_kai]) + Conversions.ToInteger(RowS[uri_kai]);
				RowM[uri_kin] = Conversions.ToInteger(RowM[uri_kin]) + Conversions.ToInteger(RowS[uri_kin]);
			}
		}



		//***************************************************************************
		//モニター明細   （別フォームに代入）
		//共通項目
		//***************************************************************************
		private void subモニター明細_共通項目作成()
		{
		}

		/// <summary>
		/// Passes the shops ticked in the dialog's shop selector to the shared summary form as a
		/// compact list. The array starts empty and grows by one for each selected shop, and the
		/// MAX field holds the count; for example, flags true, false, true for codes 1, 2, 5 give
		/// {1, 5} with a count of 2.
		/// </summary>
		private void sub店舗_範囲_To_集計()
		{
			int intI;
			// ========================='店
			int intTenpo_Max = ModH7628DK_Main.gFrmプリント範囲.gFrm店舗選択.mintTenpo_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい

			objFrm.gPara基本[3].blnWhereFlag = true;
			objFrm.mudtTENPO_SET = new int[0];   //Flg4=直接条件で指定店WHERE作る
			objFrm.mintTENPO_Free_MAX = 0;
			objFrm.mblnTenpoFree = true;


			for (intI = 0; intI <= intTenpo_Max - 1; intI++)
			{
				if (ModH7628DK_Main.gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[intI].blnTSEL)
				{
					intCounter = intCounter + 1;
					objFrm.mintTENPO_Free_MAX = intCounter + 1;
					Array.Resize(ref objFrm.mudtTENPO_SET, intCounter + 1);
					objFrm.mudtTENPO_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[intI].intCd;
				}
			}
			objFrm = null;

		}

		/// <summary>
		/// Same pattern as the shop list, for departments, with filter slot 6.
		/// </summary>
		private void sub部門_範囲_To_集計()
		{
			//        CD  4  部門コード
			int intI;
			//========================='部
			int intBumon_Max = ModH7628DK_Main.gFrmプリント範囲.gFrm部門選択.mintBumon_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい
			{
				objFrm.gPara基本[6].blnWhereFlag = true;
				objFrm.mudtBUMON_SET = new int[0];
				objFrm.mintBUMON_Free_MAX = 0;
				objFrm.mblnBumonFree = true;

				for (intI = 0; intI <= intBumon_Max - 1; intI++)
				{
					if (ModH7628DK_Main.gFrmプリント範囲.gFrm部門選択.mudtBUMON_SET[intI].blnBSEL)
					{
						intCounter = intCounter + 1;
						objFrm.mintBUMON_Free_MAX = intCounter + 1;
						Array.Resize(ref objFrm.mudtBUMON_SET, intCounter + 1);
						objFrm.mudtBUMON_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrm部門選択.mudtBUMON_SET[intI].intCd;
					}

				}
			}
			objFrm = null;

		}

		/// <summary>
		/// Same pattern for suppliers, with filter slot 7.
		/// </summary>
		private void sub仕入先_範囲_To_集計()
		{
			//        CD  6  仕入先
			int intI;                                             //配列ｶｳﾝﾀ
																  //========================='仕
			int intMax = ModH7628DK_Main.gFrmプリント範囲.gFrm仕入選択.mintSiire_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい

			objFrm.gPara基本[7].blnWhereFlag = true;
			objFrm.mudtSIIRE_SET = new int[0];
			objFrm.mintSIIRE_Free_MAX = 0;
			objFrm.mblnSiireFree = true;
			for (intI = 0; intI <= intMax - 1; intI++)
			{
				if (ModH7628DK_Main.gFrmプリント範囲.gFrm仕入選択.mudtSiire_SET[intI].blnSEL)
				{
					intCounter = intCounter + 1;
					objFrm.mintSIIRE_Free_MAX = intCounter + 1;
					Array.Resize(ref objFrm.mudtSIIRE_SET, intCounter + 1);
					objFrm.mudtSIIRE_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrm仕入選択.mudtSiire_SET[intI].intCd;
				}
			}
			objFrm = null;

		}


		/// <summary>
		/// Same pattern for makers, with filter slot 8.
		/// </summary>
		private void subメーカー_範囲_To_集計()
		{
			//        CD  8  メーカーコード
			int intI;
			//========================='メ
			int intMax = ModH7628DK_Main.gFrmプリント範囲.gFrmメーカー選択.mintmaker_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい

			objFrm.gPara基本[8].blnWhereFlag = true;
			objFrm.mudtMAKER_SET = new int[0];
			objFrm.mintMAKER_Free_MAX = 0;
			objFrm.mblnMakerFree = true;

			for (intI = 0; intI <= intMax - 1; intI++)
			{
				if (ModH7628DK_Main.gFrmプリント範囲.gFrmメーカー選択.mudtmaker_SET[intI].blnSEL)
				{
					intCounter = intCounter + 1;
					objFrm.mintMAKER_Free_MAX = intCounter + 1;
					Array.Resize(ref objFrm.mudtMAKER_SET, intCounter + 1);
					objFrm.mudtMAKER_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrmメーカー選択.mudtmaker_SET[intI].intCd;
				}
			}
			objFrm = null;

		}


		/// <summary>
		/// Same pattern for seasons, with filter slot 29.
		/// </summary>
		private void sub季節_範囲_To_集計()
		{
			//        CD  12 季節
			int intI;
			//========================='ｷ
			int intMax = ModH7628DK_Main.gFrmプリント範囲.gFrm季節選択.mintKisetu_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい

			objFrm.gPara基本[29].blnWhereFlag = true;
			objFrm.mudtKISETU_SET = new int[0];
			objFrm.mintKISETU_Free_MAX = 0;
			objFrm.mblnKisetuFree = true;

			for (intI = 0; intI <= intMax - 1; intI++)
			{
				if (ModH7628DK_Main.gFrmプリント範囲.gFrm季節選択.mudtKISETU_SET[intI].blnSEL)
				{
					intCounter = intCounter + 1;
					objFrm.mintKISETU_Free_MAX = intCounter + 1;
					Array.Resize(ref objFrm.mudtKISETU_SET, intCounter + 1);
					objFrm.mudtKISETU_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrm季節選択.mudtKISETU_SET[intI].intCd;
				}
			}
			objFrm = null;
		}

		/// <summary>
		/// Same pattern for staff, using long codes and filter slot 11.
		/// </summary>
		private void sub担当者_範囲_To_集計()
		{
			//        CD  11 担当者
			int intI;
			//========================='担
			int intMax = ModH7628DK_Main.gFrmプリント範囲.gFrm担当選択.mintTanto_Max;
			Frm集計明細.mFrm集計明細 objFrm = ModH7628DK_Main.gFrm集計明細;
			int intCounter = -1; //1から配列を切りたい

			objFrm.gPara基本[11].blnWhereFlag = true;
			objFrm.mudtTanto_SET = new long[0];
			objFrm.mintTanto_Free_MAX = 0;
			objFrm.mblnTantoFree = true;


			for (intI = 0; intI <= intMax - 1; intI++)
			{
				if (ModH7628DK_Main.gFrmプリント範囲.gFrm担当選択.mudtTanto_SET[intI].blnSEL)
				{
					intCounter = intCounter + 1;
					objFrm.mintTanto_Free_MAX = intCounter + 1;
					Array.Resize(ref objFrm.mudtTanto_SET, intCounter + 1);
					objFrm.mudtTanto_SET[intCounter] = ModH7628DK_Main.gFrmプリント範囲.gFrm担当選択.mudtTanto_SET[intI].lngCD;
				}
			}
			objFrm = null;

		}



		/// <summary>
		/// PDF処理
		/// </summary>
		/// <returns>書出し状態</returns>
		private int subPDFFile_Out()
		{
			//ファイルの作成
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(ModH7628DK_Main.gHeaderTitle, "　", "", 1, - 1, CompareMethod.Binary), " ", "", 1, - 1, CompareMethod.Binary) + "ＰＤＦ書出し";

			// Reuses the common object's CSV file-selection properties for the PDF: the title and
			// name come from the space-stripped report title, and selection starts in the
			// configured PDF folder. Status 0 shows message 29 and lets the caller open the report
			// form in PDF mode, while 1, 2 and any other value show messages 21, 22 and 20.
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Path = ModH7628DK_Main.gstrIniPDF_PATH;
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(ModH7628DK_Main.gHeaderTitle, "　", "", 1, - 1, CompareMethod.Binary), " ", "", 1, - 1, CompareMethod.Binary) + "_" + ModH7628DK_Main.gstrPGMID + ".PDF";
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Filter = "PDFファイル(*.pdf)|*.PDF";
			ModH7628DK_Main.gobjCommDB.mstrCSV_Write_Filter_Chk = ".PDF";
			ModH7628DK_Main.gobjCommDB.pfcCSV_Write_Main();

			int wkintStatus = ModH7628DK_Main.gobjCommDB.mintCSV_Write_Status;

			if (wkintStatus == 0)
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(29, 29) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
			}
			else if (wkintStatus == 1)
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(21, 21) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

			}
			else if (wkintStatus == 2)
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(22, 22) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
			}
			else
			{
				if (ModH7628DK_Main.gobjCommDB.FncGET_MSG(20, 20) == true)
				{
					ModH7628DK_Main.gFrmプリント範囲.CntFP.mcntFPstrMsg = ModH7628DK_Main.gobjCommDB.mstrMsg_1;
				}
				ModH7628DK_Main.gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
			}
			return wkintStatus;
		}
		#endregion




		/// <summary>
		/// Serialized by XmlSerializer with one element per public field, named after the field.
		/// Every field except Xml名称 and Xmlプリンター holds a comma list that subXml_to_項目Data parses;
		/// Xml名称 only documents the item columns for anyone editing the file.
		/// </summary>
		public struct XmlData
		{
			public string Xml名称;
			public string Xmlタイトル;
			public string Xml店舗;
			public string Xml年月;
			public string Xml日付;
			public string Xml大分類;
			public string Xml分類;
			public string Xml部門;
			public string Xml仕入先;
			public string Xmlメーカー;
			public string Xml商品;
            public string Xml得意先;
			public string Xml担当者;
			public string Xmlクラス;
			public string Xml委託;
			public string Xmlレポート;
			public string Xmlレジ;
			public string Xml品番;
			public string Xmlカラー;
			public string Xmlサイズ;
			public string Xml季節;
			public string Xml年月日;
            public string Xml年月日２;
            public string Xml年月日３;
            public string Xml年月日４;
            public string Xml年月日５;
            public string Xml店舗１;
			public string Xmlテンダー;
			public string Xmlカラー名称;
			public string Xmlサイズ名称;
			public string Xmlチェック1;
			public string Xmlチェック2;
			public string Xmlチェック3;
			public string Xmlラジオ1;
			public string Xmlラジオ2;
			public string Xmlラジオ3;
			public string Xml帳票ヘッダーA;
			public string Xml帳票ヘッダーB;
			public string Xml帳票ヘッダーC;
			public string Xml帳票ヘッダーD;
			public string Xmlプリンター;
		}
	}

}
