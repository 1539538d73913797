/*
 * Shared form for entering the print range of a report. The host fills the item, check-box, radio
 * and command definitions, the DB objects and the header and footer controls, then shows the form.
 * Load builds a labeled text box for each used item 1-28 and up to three check-box and three radio
 * groups, and Shown gives the host two events before focusing the first item. Every text, key and
 * button action goes back to the host as an event with a Tag or a number. Store and season free
 * selections are read from the database into the holder forms and shown as comma-joined codes.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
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
			/// <summary>
			/// 0 leaves the item out, though the fixed boxes for items 1-3 are kept hidden. 10
			/// makes a read-only free-selection field. Any other value creates a normal input box.
			/// </summary>
			public int mintFlag;
			public int mintKey;
			public int mintPosX;
			public int mintPosY;
			public int mintIndex;
			public int mintTabStop;
			public int mintHome;
			public int mintOrder;
			/// <summary>
			/// 1 adds a note label after the box; 2 makes a date field whose precision is chosen by
			/// mstrNoteContents.
			/// </summary>
			public int mintNoteFlag;
			public string mstrNoteContents;
			public int mintToTxtFlag;
			/// <summary>
			/// A non-empty mstrInitTo marks a text item that starts with mstrInitFrom. Otherwise
			/// the long fields give the start value and the allowed range.
			/// </summary>
			public string mstrInitFrom;
			public string mstrInitTo;
			public long mlngInitFrom;
			public long mlngInitTo;
			/// <summary>
			/// Byte limit; it also sets the box width to bytes*10+12 px.
			/// </summary>
			public int mintNnsMaxByte;
			public int mintCopyFlag;
			/// <summary>
			/// Text shown in the footer when the item's check fails.
			/// </summary>
			public string mstrMemo1;
			public string mstrMemo2;
		}

		//チェックボックス・ラジオボタン定義
		public struct チェックボックス項目
		{
			/// <summary>
			/// 1 creates the group. The eight per-button slots that follow give visibility,
			/// position inside the group, caption and initial check state.
			/// </summary>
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
			public string mstrCommand;
		}
		#endregion

		#region イベント
		/// <summary>
		/// The events pass the item's Tag (the item number, or 101/105 for store/season), the
		/// function number or the button number 1-8 to the host.
		/// </summary>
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
		/// <summary>
		/// Indexed by item number 1-28, so it must hold at least 29 entries before Load.
		/// </summary>
		public 項目[] gudt項目Data;
		/// <summary>
		/// Indexed 1-3 by group, so both arrays need at least four entries.
		/// </summary>
		public チェックボックス項目[] gudtチェックボックス項目Data;
		public チェックボックス項目[] gudtラジオボックス項目Data;
		public Command項目[] gudtCommandData;
		/// <summary>
		/// Enables functions 1-24. It is checked before any key or footer button runs and is copied
		/// to the footer by subFkey_Function.
		/// </summary>
		public bool[] Fkey = new bool[25];
		public bool mblnChk_Cancel = false;
		/// <summary>
		/// True while the last checked item failed; clearing it also clears the footer message.
		/// </summary>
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

		/// <summary>
		/// Only created items are stored; slot 0 and unused items stay null.
		/// </summary>
		private NnsTextBox.NnsTextBox[] mtxt項目 = new NnsTextBox.NnsTextBox[29];    //項目番号毎のテキストボックス
		private const int 店舗Tag = 101;                                             //店舗欄のTag
		public const int 季節Tag = 105;                                              //季節欄のTag

		public mFrmプリント範囲()
		{
			// Load builds the controls and Shown hands control to the host; the footer buttons
			// share the function-key path.
			this.Load += mFrmプリント範囲_Load;
			this.Shown += mFrmプリント範囲_Shown;
			CntFP.cntFP_Click += subFunction_実行;
		}

		#region 画面作成
		//**************************************
		//画面作成（表示時）
		//**************************************
		private void mFrmプリント範囲_Load(object sender, EventArgs e)
		{
			int intI;
			int intJ;

			this.SuspendLayout();
			this.Text = CntHP.mcntHP_NAME[0];
			this.ClientSize = new Size(1000, 640);
			this.BackColor = Color.FromArgb(224, 224, 224);
			this.ControlBox = false;
			this.KeyPreview = true;
			this.StartPosition = FormStartPosition.CenterScreen;
			// Load only docks these two; their labels and buttons come from mcntHP_Init and
			// mcntFP_Init.
			CntHP.Dock = DockStyle.Top;
			CntFP.Dock = DockStyle.Bottom;
			this.Controls.Add(CntHP);
			this.Controls.Add(CntFP);

			//担当者（初期設定）
			glngIni担当者 = Conversions.ToLong(gobjCommDB.Xml初期設定.Xml担当者);

			//項目
			for (intI = 1; intI <= 28; intI++)
			{
				// Items 1-3 are always processed so their fixed boxes get a Tag even when unused.
				sub項目_Create(intI);
			}

			//チェックボックス・ラジオボタン
			CheckBox[,] wkchkBox = new CheckBox[4, 9]          //[グループ,番号]
			{
				{ null, null, null, null, null, null, null, null, null },
				{ null, chk1_1, chk1_2, chk1_3, chk1_4, chk1_5, chk1_6, chk1_7, chk1_8 },
				{ null, chk2_1, chk2_2, chk2_3, chk2_4, chk2_5, chk2_6, chk2_7, chk2_8 },
				{ null, chk3_1, chk3_2, chk3_3, chk3_4, chk3_5, chk3_6, chk3_7, chk3_8 }
			};
			// Row 0 and column 0 are null so both grids are 1-based like the definitions.
			RadioButton[,] wkrbnBox = new RadioButton[4, 9]    //[グループ,番号]
			{
				{ null, null, null, null, null, null, null, null, null },
				{ null, rbn1_1, rbn1_2, rbn1_3, rbn1_4, rbn1_5, rbn1_6, rbn1_7, rbn1_8 },
				{ null, rbn2_1, rbn2_2, rbn2_3, rbn2_4, rbn2_5, rbn2_6, rbn2_7, rbn2_8 },
				{ null, rbn3_1, rbn3_2, rbn3_3, rbn3_4, rbn3_5, rbn3_6, rbn3_7, rbn3_8 }
			};
			for (intI = 1; intI <= 3; intI++)
			{
				if (gudtチェックボックス項目Data[intI].mintFlag == 1)
				{
					GroupBox gbx = subGroup_Create(gudtチェックボックス項目Data[intI]);
					for (intJ = 1; intJ <= 8; intJ++)
					{
						subButton_Set(gbx, wkchkBox[intI, intJ], gudtチェックボックス項目Data[intI], intJ);
						// The handler is attached after subButton_Set applies the initial check,
						// so the defaults raise no change events.
						wkchkBox[intI, intJ].CheckedChanged += chkBox_CheckedChanged;
					}
				}
				if (gudtラジオボックス項目Data[intI].mintFlag == 1)
				{
					GroupBox gbx = subGroup_Create(gudtラジオボックス項目Data[intI]);
					for (intJ = 1; intJ <= 8; intJ++)
					{
						subButton_Set(gbx, wkrbnBox[intI, intJ], gudtラジオボックス項目Data[intI], intJ);
						wkrbnBox[intI, intJ].CheckedChanged += rbnBox_CheckedChanged;
					}
				}
			}

			// false skips an extra layout pass; docking and absolute bounds are already set.
			this.ResumeLayout(false);
		}

		//**************************************
		//表示後（初回）
		//**************************************
		private void mFrmプリント範囲_Shown(object sender, EventArgs e)
		{
			// The host fills in its values in these two events before focus moves to the first
			// item.
			Frmプリント範囲_ShownGo?.Invoke();
			Frmプリント範囲_Disp_New_Go?.Invoke();
			//先頭の項目（順番の最小）へ
			NnsTextBox.NnsTextBox txtFirst = null;
			foreach (NnsTextBox.NnsTextBox txt in mtxt項目)
			{
				// The box with the lowest TabIndex, which is the smallest mintIndex among created
				// items, gets focus.
				if (txt != null && (txtFirst == null || txt.TabIndex < txtFirst.TabIndex))
				{
					txtFirst = txt;
				}
			}
			if (txtFirst != null)
			{
				txtFirst.Focus();
			}
		}

		//**************************************
		//項目作成
		//
		//引数
		//intI 項目番号
		//**************************************
		private void sub項目_Create(int intI)
		{
			項目 udt = gudt項目Data[intI];
			NnsTextBox.NnsTextBox txt;
			switch (intI)
			{
				case 1:
					// Items 1-3 use public boxes the host can reach directly; other items get a
					// box only when mintFlag is non-zero.
					txt = txt店舗From;
					break;
				case 2:
					txt = txt年月From;
					break;
				case 3:
					txt = txt日付From;
					break;
				default:
					if (udt.mintFlag == 0)
					{
						return;
					}
					txt = new NnsTextBox.NnsTextBox();
					break;
			}
			// Item 1 gets Tag 101 and item 19 gets Tag 105 so the free-selection code can tell
			// store and season apart. Every event reports this Tag, not the item number.
			txt.Tag = intI == 1 ? 店舗Tag : intI == 19 ? 季節Tag : intI;
			// Unused fixed boxes stay hidden and disabled and are not put in mtxt項目, so checks and
			// first focus skip them.
			if (udt.mintFlag == 0)
			{
				txt.Visible = false;
				txt.Enabled = false;
				return;
			}
			mtxt項目[intI] = txt;

			Label lbl = new Label();
			lbl.Text = Strings.Trim(udt.mstrName);
			lbl.TextAlign = ContentAlignment.MiddleRight;
			// The label is right-aligned in the 146 px just left of the box.
			lbl.SetBounds(udt.mintPosX - 150, udt.mintPosY, 146, 22);
			this.Controls.Add(lbl);

			txt.MaxByte = udt.mintNnsMaxByte;
			// For example, 5 bytes gives a 62 px box.
			txt.SetBounds(udt.mintPosX, udt.mintPosY, udt.mintNnsMaxByte * 10 + 12, 22);
			txt.TabIndex = udt.mintIndex;
			if (udt.mintFlag == 10)
			{
				//自由選択（選択ダイアログで指定）
				txt.MaxByte = 0;
				txt.ReadOnly = true;
				txt.Width = 300;
				txt.DoubleClick += txt項目_DoubleClick;
			}
			else if (udt.mintNoteFlag == 2)
			{
				//日付（システム日付から）
				DateTime dte = DateTime.ParseExact(gobjCommDB.mintSYSDATE.ToString(), "yyyyMMdd", CultureInfo.InvariantCulture);
				txt.Text = dte.ToString(Fnc日付書式(udt)[0], CultureInfo.InvariantCulture);
			}
			else if (Strings.Len(udt.mstrInitTo) > 0)
			{
				// A text item shows its start text as is.
				txt.Text = udt.mstrInitFrom;
			}
			else
			{
				txt.Text = udt.mlngInitFrom.ToString();
			}
			if (udt.mintNoteFlag == 1)
			{
				Label lblNote = new Label();
				lblNote.Text = Strings.Trim(udt.mstrNoteContents);
				lblNote.AutoSize = true;
				lblNote.Location = new Point(txt.Right + 8, udt.mintPosY + 3);
				this.Controls.Add(lblNote);
			}
			// Every event handler sends the Tag, so the host tells items apart by Tag alone.
			txt.Enter += txt項目_Enter;
			txt.Leave += txt項目_Leave;
			txt.KeyDown += txt項目_KeyDown;
			txt.KeyPress += txt項目_KeyPress;
			txt.TextChanged += txt項目_TextChanged;
			this.Controls.Add(txt);
		}

		//**************************************
		//グループ作成
		//**************************************
		private GroupBox subGroup_Create(チェックボックス項目 udt)
		{
			GroupBox gbx = new GroupBox();
			gbx.Text = Strings.Trim(udt.mstrGbxNm);
			gbx.SetBounds(udt.mintLocationX, udt.mintLocationY, udt.mintSizeWidth, udt.mintSizeHeight);
			this.Controls.Add(gbx);
			return gbx;
		}

		//**************************************
		//チェックボックス・ラジオボタン配置
		//
		//引数
		//gbx   グループ
		//btn   ボタン
		//udt   定義
		//intJ  ボタン番号 1-8
		//**************************************
		private void subButton_Set(GroupBox gbx, ButtonBase btn, チェックボックス項目 udt, int intJ)
		{
			bool[] blnFlag = { false, udt.mblnchkNm1Flag, udt.mblnchkNm2Flag, udt.mblnchkNm3Flag, udt.mblnchkNm4Flag, udt.mblnchkNm5Flag, udt.mblnchkNm6Flag, udt.mblnchkNm7Flag, udt.mblnchkNm8Flag };
			bool[] blnChk = { false, udt.mblnchkNm1_Chk, udt.mblnchkNm2_Chk, udt.mblnchkNm3_Chk, udt.mblnchkNm4_Chk, udt.mblnchkNm5_Chk, udt.mblnchkNm6_Chk, udt.mblnchkNm7_Chk, udt.mblnchkNm8_Chk };
			int[] intX = { 0, udt.mintchkNm1_X, udt.mintchkNm2_X, udt.mintchkNm3_X, udt.mintchkNm4_X, udt.mintchkNm5_X, udt.mintchkNm6_X, udt.mintchkNm7_X, udt.mintchkNm8_X };
			int[] intY = { 0, udt.mintchkNm1_Y, udt.mintchkNm2_Y, udt.mintchkNm3_Y, udt.mintchkNm4_Y, udt.mintchkNm5_Y, udt.mintchkNm6_Y, udt.mintchkNm7_Y, udt.mintchkNm8_Y };
			string[] strName = { "", udt.mstrchkNm1, udt.mstrchkNm2, udt.mstrchkNm3, udt.mstrchkNm4, udt.mstrchkNm5, udt.mstrchkNm6, udt.mstrchkNm7, udt.mstrchkNm8 };

			btn.Text = strName[intJ];
			btn.Tag = intJ;
			btn.AutoSize = true;
			btn.Location = new Point(intX[intJ], intY[intJ]);
			btn.Visible = blnFlag[intJ];
			gbx.Controls.Add(btn);
			if (blnChk[intJ])
			{
				if (btn is CheckBox)
				{
					((CheckBox)btn).Checked = true;
				}
				else
				{
					((RadioButton)btn).Checked = true;
				}
			}
		}
		#endregion

		#region 項目チェック
		//**************************************
		//日付書式（入力受付書式）
		//
		//戻り値
		//[0]=表示書式
		//**************************************
		private string[] Fnc日付書式(項目 udt)
		{
			// Only the note text 年月 switches to month precision.
			if (Strings.Trim(udt.mstrNoteContents) == "年月")
			{
				// The first entry is the display format, but all three are accepted as input, so
				// an entry in yyyy/M is rewritten as yyyy/MM.
				return new string[] { "yyyy/MM", "yyyy/M", "yyyyMM" };
			}
			return new string[] { "yyyy/MM/dd", "yyyy/M/d", "yyyyMMdd" };
		}

		//**************************************
		//項目チェック
		//
		//引数
		//intI 項目番号
		//
		//戻り値
		//True=正常 False=エラー（メッセージ表示）
		//**************************************
		private bool Fnc項目_Check(int intI)
		{
			項目 udt = gudt項目Data[intI];
			NnsTextBox.NnsTextBox txt = mtxt項目[intI];
			bool blnOK = true;
			DateTime dte;

			// Items that were not created and free-selection items always pass.
			if (txt == null || udt.mintFlag == 10)
			{
				return true;
			}
			if (udt.mintNoteFlag == 2)
			{
				string[] strFormat = Fnc日付書式(udt);
				blnOK = DateTime.TryParseExact(Strings.Trim(txt.Text), strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dte);
				if (blnOK)
				{
					// A valid date is rewritten in the display format, so every accepted input
					// ends up looking the same.
					txt.Text = dte.ToString(strFormat[0], CultureInfo.InvariantCulture);
				}
			}
			else if (Strings.Len(udt.mstrInitTo) == 0)
			{
				// Numeric items must be numbers inside mlngInitFrom..mlngInitTo; for example, with
				// range 1-999, "12" passes but "0" and "abc" fail. Text items are not checked.
				blnOK = Information.IsNumeric(txt.Text)
					&& Conversions.ToDouble(txt.Text) >= udt.mlngInitFrom
					&& Conversions.ToDouble(txt.Text) <= udt.mlngInitTo;
			}

			if (blnOK)
			{
				// The footer is cleared only when an earlier failure set the message, so a passing
				// check leaves other footer messages alone.
				if (mblnERR_On)
				{
					mblnERR_On = false;
					CntFP.mcntFPstrMsg = "";
					CntFP.cntsubFP_Disp(5);
				}
			}
			else
			{
				// Only the message of the failing item is shown; a later failure replaces it.
				mblnERR_On = true;
				CntFP.mcntFPstrMsg = Strings.Trim(udt.mstrMemo1);
				CntFP.cntsubFP_Disp(5);
			}
			return blnOK;
		}
		#endregion

		#region イベント
		private void txt項目_Enter(object sender, EventArgs e)
		{
			Frmプリント範囲_Got?.Invoke((int)((Control)sender).Tag);
		}

		private void txt項目_Leave(object sender, EventArgs e)
		{
			int intTag = (int)((Control)sender).Tag;
			// The Tag can be 101 or 105, so the item number comes from the box's position in
			// mtxt項目. The check runs before Lost is raised, and Lost is raised even when the check
			// fails.
			Fnc項目_Check(Array.IndexOf(mtxt項目, sender));
			Frmプリント範囲_Lost?.Invoke(intTag);
		}

		private void txt項目_KeyPress(object sender, KeyPressEventArgs e)
		{
			Frmプリント範囲_TxtIn?.Invoke((int)((Control)sender).Tag);
		}

		private void txt項目_TextChanged(object sender, EventArgs e)
		{
			Frmプリント範囲_Txtchg?.Invoke((int)((Control)sender).Tag);
		}

		private void txt項目_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
			{
				return;
			}
			// Suppressing the key stops the Enter character from reaching the box.
			e.SuppressKeyPress = true;
			// Read-only boxes are the free-selection fields, so Enter opens their dialog instead
			// of moving on.
			if (((NnsTextBox.NnsTextBox)sender).ReadOnly)
			{
				sub自由選択_Dialog((int)((Control)sender).Tag);
			}
			else
			{
				// Moves forward in tab order among tab-stop controls, wrapping after the last one.
				this.SelectNextControl((Control)sender, true, true, true, true);
			}
		}

		private void txt項目_DoubleClick(object sender, EventArgs e)
		{
			sub自由選択_Dialog((int)((Control)sender).Tag);
		}

		private void chkBox_CheckedChanged(object sender, EventArgs e)
		{
			int intJ = (int)((Control)sender).Tag;
			Control gbx = ((Control)sender).Parent;
			// The group is found from the parent GroupBox, because every button of a group is
			// added to the same box. Anything not in group 1 or 2 counts as group 3. The event
			// fires on both check and uncheck.
			if (gbx.Contains(chk1_1))
			{
				Frmプリント範囲_Chk1Chg?.Invoke(intJ);
			}
			else if (gbx.Contains(chk2_1))
			{
				Frmプリント範囲_Chk2chg?.Invoke(intJ);
			}
			else
			{
				Frmプリント範囲_Chk3chg?.Invoke(intJ);
			}
		}

		private void rbnBox_CheckedChanged(object sender, EventArgs e)
		{
			int intJ = (int)((Control)sender).Tag;
			Control gbx = ((Control)sender).Parent;
			// Unchecking a sibling also raises CheckedChanged, so only the newly checked button is
			// reported.
			if (!((RadioButton)sender).Checked)
			{
				return;
			}
			if (gbx.Contains(rbn1_1))
			{
				Frmプリント範囲_Rbn1Chg?.Invoke(intJ);
			}
			else if (gbx.Contains(rbn2_1))
			{
				Frmプリント範囲_Rbn2Chg?.Invoke(intJ);
			}
			else
			{
				Frmプリント範囲_Rbn3Chg?.Invoke(intJ);
			}
		}

		//**************************************
		//ファンクションキー（F1-F12=1-12 Shift+F1-F12=13-24）
		//**************************************
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// KeyPreview makes keys from any child reach here. F3 gives 3 and Shift+F3 gives 15,
			// matching CntFP's numbering.
			if (e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
			{
				e.Handled = true;
				subFunction_実行(e.KeyCode - Keys.F1 + 1 + (e.Shift ? 12 : 0));
			}
		}

		//**************************************
		//ファンクション実行
		//
		//引数
		//intFunc ファンクション番号
		//**************************************
		private void subFunction_実行(int intFunc)
		{
			int intI;

			// Keys and footer buttons both arrive here, so Fkey gates both.
			if (!Fkey[intFunc])
			{
				return;
			}
			// Shift+F1 is handled here alone and never reaches the host.
			if (intFunc == 13)
			{
				sub担当者_Input();
				return;
			}
			if (intFunc >= 5 && intFunc <= 8)
			{
				//全項目チェック（最初のエラーで止める）
				mblnERR_On = false;
				for (intI = 1; intI <= 28; intI++)
				{
					if (!Fnc項目_Check(intI))
					{
						break;
					}
				}
			}
			Frmプリント範囲_Out?.Invoke(intFunc);
		}
		#endregion

		//**************************************
		//ファンクションキー使用／不使用
		//**************************************
		public void subFkey_Function()
		{
			int intI;

			// Call this after changing Fkey; slot 0 is not touched.
			for (intI = 1; intI <= 24; intI++)
			{
				CntFP.subFP_Enabled(intI, Fkey[intI]);
			}
		}

		#region 自由選択
		//**************************************
		//店舗自由選択の読込み
		//（初期設定の会社の店舗、初期設定の店舗を選択）
		//**************************************
		public void Sub店舗自由選択()
		{
			Frm店舗選択.mFrm店舗選択 objFrm = gFrm店舗選択;
			// mcnnMate must be open. Stores of the initial company are read in code order, and the
			// store equal to the initial-setting store is selected.
			int intTenpo = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml店舗);

			objFrm.mudtTENPO_SET = new Frm店舗選択.mFrm店舗選択.TENPO_SET[0];
			objFrm.mintTenpo_Max = 0;
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT TENPO, TNAME FROM TENPO WHERE KAISYA = @KAISYA ORDER BY TENPO", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml会社));
				using (NpgsqlDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// The array grows by one per row, so mintTenpo_Max always equals its
						// filled length.
						Array.Resize(ref objFrm.mudtTENPO_SET, objFrm.mintTenpo_Max + 1);
						objFrm.mudtTENPO_SET[objFrm.mintTenpo_Max].intCd = dr.GetInt32(0);
						// Trailing padding is removed from the name.
						objFrm.mudtTENPO_SET[objFrm.mintTenpo_Max].strName = Strings.RTrim(dr.GetString(1));
						objFrm.mudtTENPO_SET[objFrm.mintTenpo_Max].blnTSEL = (dr.GetInt32(0) == intTenpo);
						objFrm.mintTenpo_Max = objFrm.mintTenpo_Max + 1;
					}
				}
			}
			sub自由選択_Disp(店舗Tag);
		}

		//**************************************
		//季節自由選択の読込み
		//（初期設定の会社の季節、選択なし）
		//**************************************
		public void Sub季節自由選択()
		{
			Frm季節選択.mFrm季節選択 objFrm = gFrm季節選択;

			// Earlier selections are discarded on every reload, and seasons start with none
			// selected.
			objFrm.mudtKISETU_SET = new Frm季節選択.mFrm季節選択.KISETU_SET[0];
			objFrm.mintKisetu_Max = 0;
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT KISETU, KNAME FROM KISETU WHERE KAISYA = @KAISYA ORDER BY KISETU", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml会社));
				using (NpgsqlDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						Array.Resize(ref objFrm.mudtKISETU_SET, objFrm.mintKisetu_Max + 1);
						objFrm.mudtKISETU_SET[objFrm.mintKisetu_Max].intCd = dr.GetInt32(0);
						objFrm.mudtKISETU_SET[objFrm.mintKisetu_Max].strName = Strings.RTrim(dr.GetString(1));
						objFrm.mintKisetu_Max = objFrm.mintKisetu_Max + 1;
					}
				}
			}
			sub自由選択_Disp(季節Tag);
		}

		//**************************************
		//自由選択欄の表示（選択されたコード）
		//
		//引数
		//intTag 店舗=101 季節=105
		//**************************************
		private void sub自由選択_Disp(int intTag)
		{
			string wkstr = "";
			int intI;

			if (intTag == 店舗Tag)
			{
				for (intI = 0; intI <= gFrm店舗選択.mintTenpo_Max - 1; intI++)
				{
					if (gFrm店舗選択.mudtTENPO_SET[intI].blnTSEL)
					{
						// Selected codes are joined by commas in list order; codes 3 and 12 give
						// "3,12", and no selection gives an empty text.
						wkstr = wkstr + (wkstr == "" ? "" : ",") + gFrm店舗選択.mudtTENPO_SET[intI].intCd;
					}
				}
				txt店舗From.Text = wkstr;
			}
			else if (intTag == 季節Tag && mtxt項目[19] != null)
			{
				// Season text is written only when item 19 was created.
				for (intI = 0; intI <= gFrm季節選択.mintKisetu_Max - 1; intI++)
				{
					if (gFrm季節選択.mudtKISETU_SET[intI].blnSEL)
					{
						wkstr = wkstr + (wkstr == "" ? "" : ",") + gFrm季節選択.mudtKISETU_SET[intI].intCd;
					}
				}
				mtxt項目[19].Text = wkstr;
			}
		}

		//**************************************
		//自由選択ダイアログ（店舗・季節）
		//
		//引数
		//intTag 店舗=101 季節=105
		//**************************************
		private void sub自由選択_Dialog(int intTag)
		{
			int intI;
			CheckedListBox clb = new CheckedListBox();
			// CheckOnClick toggles an item with one click instead of select-then-click.
			clb.CheckOnClick = true;
			clb.Size = new Size(320, 320);

			if (intTag == 店舗Tag)
			{
				Frm店舗選択.mFrm店舗選択 objFrm = gFrm店舗選択;
				for (intI = 0; intI <= objFrm.mintTenpo_Max - 1; intI++)
				{
					// Store 12 shows as 00012 followed by its name; seasons use four digits.
					clb.Items.Add(Strings.Format(objFrm.mudtTENPO_SET[intI].intCd, "00000") + " " + objFrm.mudtTENPO_SET[intI].strName, objFrm.mudtTENPO_SET[intI].blnTSEL);
				}
				// The holder form itself becomes the dialog; FncDialog_Show clears and rebuilds
				// its controls each time.
				if (FncDialog_Show(objFrm, "店舗選択", clb) == DialogResult.OK)
				{
					for (intI = 0; intI <= objFrm.mintTenpo_Max - 1; intI++)
					{
						// Checked states are copied back by index, which relies on the list being
						// filled in array order. Cancel keeps the old selection.
						objFrm.mudtTENPO_SET[intI].blnTSEL = clb.GetItemChecked(intI);
					}
				}
			}
			else if (intTag == 季節Tag)
			{
				Frm季節選択.mFrm季節選択 objFrm = gFrm季節選択;
				for (intI = 0; intI <= objFrm.mintKisetu_Max - 1; intI++)
				{
					clb.Items.Add(Strings.Format(objFrm.mudtKISETU_SET[intI].intCd, "0000") + " " + objFrm.mudtKISETU_SET[intI].strName, objFrm.mudtKISETU_SET[intI].blnSEL);
				}
				if (FncDialog_Show(objFrm, "季節選択", clb) == DialogResult.OK)
				{
					for (intI = 0; intI <= objFrm.mintKisetu_Max - 1; intI++)
					{
						objFrm.mudtKISETU_SET[intI].blnSEL = clb.GetItemChecked(intI);
					}
				}
			}
			// The text is refreshed whether the dialog was confirmed or not.
			sub自由選択_Disp(intTag);
		}
		#endregion

		#region 担当者・ダイアログ
		//**************************************
		//担当者入力（Shift+F1）
		//**************************************
		private void sub担当者_Input()
		{
			NnsTextBox.NnsTextBox txt = new NnsTextBox.NnsTextBox();
			txt.MaxByte = 5;
			txt.Size = new Size(80, 22);
			// For example, 42 is shown as 00042.
			txt.Text = Strings.Format(glngIni担当者, "00000");
			txt.SelectAll();
			using (Form frmDlg = new Form())
			{
				// Cancel or non-numeric input leaves the staff number unchanged.
				if (FncDialog_Show(frmDlg, "担当者番号", txt) == DialogResult.OK && Information.IsNumeric(txt.Text))
				{
					glngIni担当者 = Conversions.ToLong(txt.Text);
					// Slot 8 is the second staff slot of the header.
					CntHP.mcntHP_NAME[8] = Strings.Format(glngIni担当者, "00000");
					CntHP.mcntHP_Disp();
				}
			}
		}

		//**************************************
		//ダイアログ表示（項目＋ＯＫ／キャンセル）
		//
		//引数
		//frmDlg  ダイアログ
		//strTitle タイトル
		//ctl     入力コントロール
		//**************************************
		private DialogResult FncDialog_Show(Form frmDlg, string strTitle, Control ctl)
		{
			Label lbl = new Label();
			Button btnOK = new Button();
			Button btnCancel = new Button();

			// Clearing first lets a form be reused as the dialog.
			frmDlg.Controls.Clear();
			frmDlg.Text = strTitle;
			frmDlg.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmDlg.StartPosition = FormStartPosition.CenterParent;
			frmDlg.MinimizeBox = false;
			frmDlg.MaximizeBox = false;
			frmDlg.ShowInTaskbar = false;
			lbl.Text = strTitle;
			lbl.SetBounds(12, 10, 200, 20);
			ctl.Location = new Point(12, 34);
			btnOK.Text = "ＯＫ";
			btnOK.DialogResult = DialogResult.OK;
			// OK sits 180 px left of the control's right edge, but never left of x=12. A 320 px
			// list at x=12 ends at 332, which puts OK at 152, Cancel at 248 and the client width
			// at 344. The 80 px staff box puts OK at 12 and the width at 204.
			btnOK.SetBounds(Math.Max(ctl.Right - 180, 12), ctl.Bottom + 12, 84, 30);
			btnCancel.Text = "キャンセル";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(btnOK.Right + 12, ctl.Bottom + 12, 84, 30);
			frmDlg.Controls.AddRange(new Control[] { lbl, ctl, btnOK, btnCancel });
			frmDlg.AcceptButton = btnOK;
			frmDlg.CancelButton = btnCancel;
			frmDlg.ClientSize = new Size(Math.Max(ctl.Right, btnCancel.Right) + 12, btnOK.Bottom + 12);
			// Passing this makes the print-range form the owner, so CenterParent centers the
			// dialog on it.
			return frmDlg.ShowDialog(this);
		}
		#endregion
	}
}
