/*
 * Holds the program-wide state of H7628DK: a table-kind enum, output colours, a header structure,
 * one shared instance of each master class and helper form, work tables, and fields for settings
 * and selection values. Everything is static, so all forms read and write the same objects. The
 * shared instances are created when the class is first used, before any connection exists, and
 * must be given their connection and settings before they query anything. The one method,
 * gFnc店舗名称取得, looks up a name in the store list that the print-range form has already loaded.
 */
using System;
using System.Data;
using System.Drawing;
using Npgsql;
namespace H7628DK
{
	//**************************************
	//テーブル種別
	//**************************************
	public enum enmTABLE
	{
		/// <summary>
		/// The value 1 matches the 1 that gintTABLE of the detail-fetch form uses for the
		/// URTZT/URTZM pair.
		/// </summary>
		売上ＴＲ = 1
	}

	//**************************************
	//H7628DK 共通モジュール
	//
	//作成
	//2010/09/01
	//**************************************
	public static class ModH7628DK_Main
	{
		#region 定数・色
		public const string gstrPGMID = "H7628DK";

		/// <summary>
		/// These colours are static fields, not constants, so any form that changes one changes it
		/// for the whole program.
		/// </summary>
		public static Color gcolB表示 = Color.LightSkyBlue;
		public static Color gcolF表示 = Color.Black;
		public static Color gcolB即印字 = Color.LightGreen;
		public static Color gcolF即印字 = Color.Black;
		public static Color gcolBＰＤＦ = Color.Khaki;
		public static Color gcolFＰＤＦ = Color.Black;
		public static Color gcolBＣＳＶ = Color.Plum;
		public static Color gcolFＣＳＶ = Color.Black;
		#endregion

		#region 構造体
		//帳票ヘッダー項目
		public struct 帳票ヘッダー項目
		{
			/// <summary>
			/// Thirty caption strings per header; gudt帳票ヘッダー項目Data keeps five of these.
			/// </summary>
			public string mstrHeaderNm1;
			public string mstrHeaderNm2;
			public string mstrHeaderNm3;
			public string mstrHeaderNm4;
			public string mstrHeaderNm5;
			public string mstrHeaderNm6;
			public string mstrHeaderNm7;
			public string mstrHeaderNm8;
			public string mstrHeaderNm9;
			public string mstrHeaderNm10;
			public string mstrHeaderNm11;
			public string mstrHeaderNm12;
			public string mstrHeaderNm13;
			public string mstrHeaderNm14;
			public string mstrHeaderNm15;
			public string mstrHeaderNm16;
			public string mstrHeaderNm17;
			public string mstrHeaderNm18;
			public string mstrHeaderNm19;
			public string mstrHeaderNm20;
			public string mstrHeaderNm21;
			public string mstrHeaderNm22;
			public string mstrHeaderNm23;
			public string mstrHeaderNm24;
			public string mstrHeaderNm25;
			public string mstrHeaderNm26;
			public string mstrHeaderNm27;
			public string mstrHeaderNm28;
			public string mstrHeaderNm29;
			public string mstrHeaderNm30;
		}
		#endregion

		#region クラス・フォーム
		/// <summary>
		/// Created unopened and without a connection string; pfcDBOpen replaces
		/// gobjCommDB.mcnnMate, not this field.
		/// </summary>
		public static NpgsqlConnection mcnnMate = new NpgsqlConnection();
		/// <summary>
		/// Every shared object below is built during type initialisation; their mcnnMate fields
		/// stay null until assigned, so queries through them fail before that.
		/// </summary>
		public static clsCommDB.mclsCommDB gobjCommDB = new clsCommDB.mclsCommDB();              //CommDBクラス
		public static clsTenpo.mclsTenpo gobjTenpo = new clsTenpo.mclsTenpo();                   //店舗クラス
		public static clsDbnri.mclsDbnri gobjDbnri = new clsDbnri.mclsDbnri();                   //DB他オペクラス
		public static clsBunri.mclsBunri gobjBunri = new clsBunri.mclsBunri();                   //分類クラス
		public static clsBumon.mclsBumon gobjBumon = new clsBumon.mclsBumon();                   //部門クラス
		public static clsTanto.mclsTanto gobjTanto = new clsTanto.mclsTanto();                   //担当者クラス
		public static clsSiire.mclsSiire gobjSiire = new clsSiire.mclsSiire();                   //仕入会社クラス
		public static clsMaker.mclsMaker gobjMaker = new clsMaker.mclsMaker();                   //メーカークラス
		public static clsSyohn.mclsSyohn gobjSyohn = new clsSyohn.mclsSyohn();                   //商品クラス
		public static clsKMF.mclsKMF gobjKmf = new clsKMF.mclsKMF();                             //顧客クラス
		public static clsClass.mclsClass gobjClass = new clsClass.mclsClass();                   //クラス変換
		public static clsRegmf.mclsRegmf gobjRegmf = new clsRegmf.mclsRegmf();                   //レジマスタクラス
		public static clsSystm.mclsSystm gobjSystm = new clsSystm.mclsSystm();                   //システム
		public static cls共通.mCls日付管理 gobj日付管理 = new cls共通.mCls日付管理();            //日付管理
		public static FrmMs_Get.mFrmMs_Get gFrmMs_Get = new FrmMs_Get.mFrmMs_Get();              //マスタファインダ共用
		public static Frm集計明細.mFrm集計明細 gFrm集計明細 = new Frm集計明細.mFrm集計明細();    //集計自由共用フォーム
		/// <summary>
		/// The one detail-fetch form; it is reused for every fetch, so its subPara_new must be
		/// called between fetches.
		/// </summary>
		public static Frmモニター明細.mFrmモニター明細 gFrmモニター明細 = new Frmモニター明細.mFrmモニター明細();
		public static Frmプリント範囲.mFrmプリント範囲 gFrmプリント範囲 = new Frmプリント範囲.mFrmプリント範囲();
		#endregion

		#region ワークテーブル
		/// <summary>
		/// Shared by every screen; the contents stay in place from one use to the next until
		/// something clears them.
		/// </summary>
		public static DataTable gdtbMain = new DataTable();
		public static DataTable gdtbMainS = new DataTable();
		public static DataTable gdtbKyaku = new DataTable();
		public static DataTable gdtbKmf = new DataTable();
		public static DataTable gdtbWork = new DataTable();
		public static DataTable gdtbBumonC = new DataTable();
		#endregion

		#region 定義配列
		/// <summary>
		/// The array sizes fix the entry counts: 29 items, 4 check box entries, 4 radio box
		/// entries, 5 header sets and 6 commands.
		/// </summary>
		public static Frmプリント範囲.mFrmプリント範囲.項目[] gudt項目Data = new Frmプリント範囲.mFrmプリント範囲.項目[29];
		public static Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] gudtチェックボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[4];
		public static Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[] gudtラジオボックス項目Data = new Frmプリント範囲.mFrmプリント範囲.チェックボックス項目[4];
		public static 帳票ヘッダー項目[] gudt帳票ヘッダー項目Data = new 帳票ヘッダー項目[5];
		public static Frmプリント範囲.mFrmプリント範囲.Command項目[] gudtCommandData = new Frmプリント範囲.mFrmプリント範囲.Command項目[6];
		#endregion

		#region 変数
		public static string gstrVER;
		public static string gstrAPL_PATH;
		public static string gHeaderTitle;
		/// <summary>
		/// mFrmRptPrint passes this name to Document.Print when gintPrintType is 2.
		/// </summary>
		public static string gstrPrinterNm;
		/// <summary>
		/// mFrmRptPrint switches on this value; any other value skips output, and the form just
		/// closes.
		/// </summary>
		public static int gintPrintType;                 //1=表示 2=即印字 3=PDF

		public static int gintSTART_Date;
		public static int gintSTART_Time;

		//初期設定
		public static int gintIni会社;
		public static int gintIni店舗;
		public static string gstrIni名称;
		public static int gintIni端末;
		public static string gstrIni端末名称;
		public static long glngIni担当者;
		public static int gintIni複数起動;
		public static string gstrIniオラクル;
		public static string gstrIniCSV_READ_PATH;
		public static string gstrIniCSV_READ_PATHLast;
		public static int gintIniCSV_READ_Last;
		public static string gstrIniCSV_WRITE_PATH;
		public static string gstrIniCSV_WRITE_PATHLast;
		public static int gintIniCSV_WRITE_Last;
		public static string gstrIniEXCEL_PATH;
		public static string gstrIniPDF_PATH;
		public static string gstrIniLOG_PATH;
		public static string gstrIniLOG;
		public static int gintIni端末Level;
		public static int gintIni担当Level;
		public static int gintIniメンテMode;
		public static bool gblnIni実行chk;
		public static int gintIniSuperPassWord;
		public static int gintIniPrintNo;
		public static int gintIni検索;
		public static int gintIni処理店舗;
		public static string gstrIniプリンター;
		public static int gintIni週開始曜日;
		public static int gintIniTotalPage;

		//システム
		public static int gint期首;
		public static int gint締日;

		//集計条件
		public static int gintYYYYMM;
		public static int gintDate1S;
		public static int gintDate1E;
		public static int gintDate2S;
		public static int gintDate2E;
		public static int gintDate3S;
		public static int gintDate3E;
		public static bool gblnItemTenpo;
		public static bool gblnSiteiTenpo;
		public static bool gblnAllTenpo;

		public static int gintRbn1_Type;
		public static int gintRbn2_Type;
		public static int gintRbn3_Type;
		public static bool gblnChk1_Flag1;
		public static bool gblnChk1_Flag2;
		public static bool gblnChk1_Flag3;
		public static bool gblnChk1_Flag4;
		public static bool gblnChk1_Flag5;
		public static bool gblnChk1_Flag6;
		public static bool gblnChk1_Flag7;
		public static bool gblnChk1_Flag8;
		public static bool gblnChk2_Flag1;
		public static bool gblnChk2_Flag2;
		public static bool gblnChk2_Flag3;
		public static bool gblnChk2_Flag4;
		public static bool gblnChk2_Flag5;
		public static bool gblnChk2_Flag6;
		public static bool gblnChk2_Flag7;
		public static bool gblnChk2_Flag8;
		public static bool gblnChk3_Flag1;
		public static bool gblnChk3_Flag2;
		public static bool gblnChk3_Flag3;
		public static bool gblnChk3_Flag4;
		public static bool gblnChk3_Flag5;
		public static bool gblnChk3_Flag6;
		public static bool gblnChk3_Flag7;
		public static bool gblnChk3_Flag8;
		#endregion

		//**************************************
		//店舗名称取得
		//
		//引数
		//intTenpo 店舗コード
		//
		//戻り値
		//店舗名称（読込済みの店舗一覧から）
		//**************************************
		public static string gFnc店舗名称取得(int intTenpo)
		{
			// Reads the store list kept by the print-range form's store selector, so names are
			// found only after that list has been loaded.
			Frm店舗選択.mFrm店舗選択 objFrm = gFrmプリント範囲.gFrm店舗選択;
			// Only the first mintTenpo_Max entries are searched, and the first matching code wins;
			// an unknown code returns an empty string rather than failing.
			for (int intI = 0; intI <= objFrm.mintTenpo_Max - 1; intI++)
			{
				if (objFrm.mudtTENPO_SET[intI].intCd == intTenpo)
				{
					return objFrm.mudtTENPO_SET[intI].strName;
				}
			}
			return "";
		}
	}
}
