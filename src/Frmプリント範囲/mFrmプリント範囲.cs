using System;
using System.Windows.Forms;
using Npgsql;
namespace Frmプリント範囲
{
	//**************************************
	//プリント範囲指定フォーム（共用）
	//**************************************
	public class mFrmプリント範囲 : Form
	{
		#region 構造体
		//項目定義
		public struct 項目
		{
			public string mstrName;
			public int mintFlag;
			public int mintKey;
			public int mintPosX;
			public int mintPosY;
			public int mintIndex;
			public int mintTabStop;
			public int mintHome;
			public int mintOrder;
			public int mintNoteFlag;
			public string mstrNoteContents;
			public int mintToTxtFlag;
			public string mstrInitFrom;
			public string mstrInitTo;
			public long mlngInitFrom;
			public long mlngInitTo;
			public int mintNnsMaxByte;
			public int mintCopyFlag;
			public string mstrMemo1;
			public string mstrMemo2;
		}

		//チェックボックス・ラジオボタン定義
		public struct チェックボックス項目
		{
			public int mintFlag;
			public string mstrGbxNm;
			public int mintLocationX;
			public int mintLocationY;
			public int mintSizeWidth;
			public int mintSizeHeight;
			public bool mblnchkNm1Flag;
			public int mintchkNm1_X;
			public int mintchkNm1_Y;
			public string mstrchkNm1;
			public bool mblnchkNm1_Chk;
			public bool mblnchkNm2Flag;
			public int mintchkNm2_X;
			public int mintchkNm2_Y;
			public string mstrchkNm2;
			public bool mblnchkNm2_Chk;
			public bool mblnchkNm3Flag;
			public int mintchkNm3_X;
			public int mintchkNm3_Y;
			public string mstrchkNm3;
			public bool mblnchkNm3_Chk;
			public bool mblnchkNm4Flag;
			public int mintchkNm4_X;
			public int mintchkNm4_Y;
			public string mstrchkNm4;
			public bool mblnchkNm4_Chk;
			public bool mblnchkNm5Flag;
			public int mintchkNm5_X;
			public int mintchkNm5_Y;
			public string mstrchkNm5;
			public bool mblnchkNm5_Chk;
			public bool mblnchkNm6Flag;
			public int mintchkNm6_X;
			public int mintchkNm6_Y;
			public string mstrchkNm6;
			public bool mblnchkNm6_Chk;
			public bool mblnchkNm7Flag;
			public int mintchkNm7_X;
			public int mintchkNm7_Y;
			public string mstrchkNm7;
			public bool mblnchkNm7_Chk;
			public bool mblnchkNm8Flag;
			public int mintchkNm8_X;
			public int mintchkNm8_Y;
			public string mstrchkNm8;
			public bool mblnchkNm8_Chk;
		}

		//引継ぎコマンド
		public struct Command項目
		{
			public string mstrConnand;
		}
		#endregion

		#region イベント
		public event Action Frmプリント範囲_ShownGo;
		public event Action Frmプリント範囲_Disp_New_Go;
		public event Action<int> Frmプリント範囲_Out;
		public event Action<int> Frmプリント範囲_TxtIn;
		public event Action<int> Frmプリント範囲_Lost;
		public event Action<int> Frmプリント範囲_Got;
		public event Action<int> Frmプリント範囲_Txtchg;
		public event Action<int> Frmプリント範囲_Rbn1Chg;
		public event Action<int> Frmプリント範囲_Rbn2Chg;
		public event Action<int> Frmプリント範囲_Rbn3Chg;
		public event Action<int> Frmプリント範囲_Chk1Chg;
		public event Action<int> Frmプリント範囲_Chk2chg;
		public event Action<int> Frmプリント範囲_Chk3chg;
		#endregion

		#region 変数
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB gobjCommDB;           //共通ＤＢクラス
		public string mstr画面定義_File;
		public 項目[] gudt項目Data;
		public チェックボックス項目[] gudtチェックボックス項目Data;
		public チェックボックス項目[] gudtラジオボックス項目Data;
		public Command項目[] gudtCommandData;
		public bool[] Fkey = new bool[25];
		public bool mblnChk_Cancel = false;
		public bool mblnERR_On = false;
		public bool PblnRbn2_Date_Syori = false;
		public long glngIni担当者 = 0;

		public CntHP CntHP = new CntHP();
		public CntFP CntFP = new CntFP();
		public NnsTextBox.NnsTextBox txt店舗From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt年月From = new NnsTextBox.NnsTextBox();
		public NnsTextBox.NnsTextBox txt日付From = new NnsTextBox.NnsTextBox();
		public CheckBox chk1_1 = new CheckBox();
		public CheckBox chk1_2 = new CheckBox();
		public CheckBox chk1_3 = new CheckBox();
		public CheckBox chk1_4 = new CheckBox();
		public CheckBox chk1_5 = new CheckBox();
		public CheckBox chk1_6 = new CheckBox();
		public CheckBox chk1_7 = new CheckBox();
		public CheckBox chk1_8 = new CheckBox();
		public CheckBox chk2_1 = new CheckBox();
		public CheckBox chk2_2 = new CheckBox();
		public CheckBox chk2_3 = new CheckBox();
		public CheckBox chk2_4 = new CheckBox();
		public CheckBox chk2_5 = new CheckBox();
		public CheckBox chk2_6 = new CheckBox();
		public CheckBox chk2_7 = new CheckBox();
		public CheckBox chk2_8 = new CheckBox();
		public CheckBox chk3_1 = new CheckBox();
		public CheckBox chk3_2 = new CheckBox();
		public CheckBox chk3_3 = new CheckBox();
		public CheckBox chk3_4 = new CheckBox();
		public CheckBox chk3_5 = new CheckBox();
		public CheckBox chk3_6 = new CheckBox();
		public CheckBox chk3_7 = new CheckBox();
		public CheckBox chk3_8 = new CheckBox();
		public RadioButton rbn1_1 = new RadioButton();
		public RadioButton rbn1_2 = new RadioButton();
		public RadioButton rbn1_3 = new RadioButton();
		public RadioButton rbn1_4 = new RadioButton();
		public RadioButton rbn1_5 = new RadioButton();
		public RadioButton rbn1_6 = new RadioButton();
		public RadioButton rbn1_7 = new RadioButton();
		public RadioButton rbn1_8 = new RadioButton();
		public RadioButton rbn2_1 = new RadioButton();
		public RadioButton rbn2_2 = new RadioButton();
		public RadioButton rbn2_3 = new RadioButton();
		public RadioButton rbn2_4 = new RadioButton();
		public RadioButton rbn2_5 = new RadioButton();
		public RadioButton rbn2_6 = new RadioButton();
		public RadioButton rbn2_7 = new RadioButton();
		public RadioButton rbn2_8 = new RadioButton();
		public RadioButton rbn3_1 = new RadioButton();
		public RadioButton rbn3_2 = new RadioButton();
		public RadioButton rbn3_3 = new RadioButton();
		public RadioButton rbn3_4 = new RadioButton();
		public RadioButton rbn3_5 = new RadioButton();
		public RadioButton rbn3_6 = new RadioButton();
		public RadioButton rbn3_7 = new RadioButton();
		public RadioButton rbn3_8 = new RadioButton();

		public Frm店舗選択.mFrm店舗選択 gFrm店舗選択 = new Frm店舗選択.mFrm店舗選択();
		public Frm季節選択.mFrm季節選択 gFrm季節選択 = new Frm季節選択.mFrm季節選択();
		public Frm部門選択.mFrm部門選択 gFrm部門選択 = new Frm部門選択.mFrm部門選択();
		public Frm仕入選択.mFrm仕入選択 gFrm仕入選択 = new Frm仕入選択.mFrm仕入選択();
		public Frmメーカー選択.mFrmメーカー選択 gFrmメーカー選択 = new Frmメーカー選択.mFrmメーカー選択();
		public Frm担当選択.mFrm担当選択 gFrm担当選択 = new Frm担当選択.mFrm担当選択();
		#endregion

		//**************************************
		//ファンクションキー使用／不使用
		//**************************************
		public void subFkey_Function()
		{
		}

		//**************************************
		//店舗自由選択の読込み
		//**************************************
		public void Sub店舗自由選択()
		{
		}

		//**************************************
		//季節自由選択の読込み
		//**************************************
		public void Sub季節自由選択()
		{
		}
	}
}
