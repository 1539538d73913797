/*
 * Footer bar with one message label, a progress bar and 24 function-key buttons. The host first
 * calls mcntFP_Init, then fills the public arrays and strings and calls cntsubFP_Disp with the
 * part to refresh. Nothing is drawn until it is asked for. Pressing a button raises cntFP_Click
 * with the button's function number, the same number the form computes for F1-F12 and
 * Shift+F1-F12. subFP_Enabled enables or disables single keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Frmプリント範囲
{
	//**************************************
	//ファンクションキー・メッセージ・プログレスバー表示コントロール
	//
	//ファンクション 1-12=F1-F12 13-24=Shift+F1-F12
	//cntsubFP_Disp 1=キー表示 5=メッセージ表示 6=プログレスバー表示
	//**************************************
	public class CntFP : UserControl
	{
		/// <summary>
		/// Every per-key array is indexed 1-24 by function number; slot 0 is never set or shown.
		/// </summary>
		public bool[] mcntFPintF_FUNC = new bool[25];
		public string[] mcntFPstrL_NAME = new string[25];
		public string[] mcntFPstrB_NAME = new string[25];
		public Color[] mcntFPcolBColor = new Color[25];
		public Color[] mcntFPcolFColor = new Color[25];
		public string mcntFPstrMsg = "";
		/// <summary>
		/// [0] is the bar maximum and [1] the current value; both are read by cntsubFP_Disp(6).
		/// </summary>
		public int[] mcntFPintPbar = new int[2];

		//ファンクションボタン押下（ファンクション番号）
		internal event Action<int> cntFP_Click;

		private Button[] mbtnFUNC = new Button[25];
		private Label mlblMsg;
		private ProgressBar mpbrPbar;

		//**************************************
		//初期化（ボタン・メッセージ・プログレスバーの作成）
		//**************************************
		public void mcntFP_Init()
		{
			int intI;
			int intX;

			// Clearing the controls lets Init be called again; it rebuilds everything and resets
			// every key to hidden.
			this.Controls.Clear();
			this.Height = 106;
			this.BackColor = Color.FromArgb(224, 224, 224);

			mlblMsg = new Label();
			mlblMsg.SetBounds(8, 4, 700, 22);
			mlblMsg.ForeColor = Color.Red;
			mlblMsg.BorderStyle = BorderStyle.Fixed3D;
			this.Controls.Add(mlblMsg);
			mpbrPbar = new ProgressBar();
			mpbrPbar.SetBounds(720, 4, 270, 22);
			mpbrPbar.Visible = false;
			this.Controls.Add(mpbrPbar);

			for (intI = 1; intI <= 24; intI++)
			{
				mcntFPintF_FUNC[intI] = false;
				mcntFPstrL_NAME[intI] = "";
				mcntFPstrB_NAME[intI] = "";
				mcntFPcolBColor[intI] = Color.LightGray;
				mcntFPcolFColor[intI] = Color.Black;

				//4キー毎に間を空ける（上段=Shift）
				intX = 8 + ((intI - 1) % 12) * 80 + ((intI - 1) % 12) / 4 * 12;
				mbtnFUNC[intI] = new Button();
				mbtnFUNC[intI].SetBounds(intX, intI <= 12 ? 60 : 30, 76, intI <= 12 ? 42 : 28);
				// Tag holds the function number that mbtnFUNC_Click reports.
				mbtnFUNC[intI].Tag = intI;
				mbtnFUNC[intI].TabStop = false;
				mbtnFUNC[intI].Visible = false;
				mbtnFUNC[intI].Click += mbtnFUNC_Click;
				this.Controls.Add(mbtnFUNC[intI]);
			}
			mcntFPstrMsg = "";
			mcntFPintPbar[0] = 0;
			mcntFPintPbar[1] = 0;
		}

		//**************************************
		//表示
		//
		//引数
		//intType 1=キー 5=メッセージ 6=プログレスバー
		//**************************************
		public void cntsubFP_Disp(int intType)
		{
			int intI;

			// Before mcntFP_Init there are no child controls, so display requests are ignored.
			if (mlblMsg == null)
			{
				return;
			}
			switch (intType)
			{
				case 1:
					for (intI = 1; intI <= 24; intI++)
					{
						// Unshifted keys show their two names on two lines; Shift keys get an S
						// prefix and one line.
						mbtnFUNC[intI].Text = (intI <= 12 ? "" : "S") + mcntFPstrL_NAME[intI] + (intI <= 12 ? "\n" : " ") + mcntFPstrB_NAME[intI];
						mbtnFUNC[intI].BackColor = mcntFPcolBColor[intI];
						mbtnFUNC[intI].ForeColor = mcntFPcolFColor[intI];
						mbtnFUNC[intI].Visible = mcntFPintF_FUNC[intI];
					}
					break;
				case 5:
					mlblMsg.Text = mcntFPstrMsg;
					mlblMsg.Refresh();
					break;
				case 6:
					//最大値 0 は非表示
					mpbrPbar.Visible = mcntFPintPbar[0] > 0;
					// Maximum is kept at 1 or more and Value is clamped into 0..Maximum, so an
					// unset or overrunning count cannot throw. For example, {0,5} hides the bar
					// and sets Maximum 1, Value 1.
					mpbrPbar.Maximum = Math.Max(mcntFPintPbar[0], 1);
					mpbrPbar.Value = Math.Min(Math.Max(mcntFPintPbar[1], 0), mpbrPbar.Maximum);
					mpbrPbar.Refresh();
					break;
			}
		}

		//**************************************
		//キー使用／不使用
		//**************************************
		internal void subFP_Enabled(int intFunc, bool blnEnabled)
		{
			// Slot 0 is always null, and so is every slot before mcntFP_Init; both cases are
			// skipped.
			if (mbtnFUNC[intFunc] != null)
			{
				mbtnFUNC[intFunc].Enabled = blnEnabled;
			}
		}

		private void mbtnFUNC_Click(object sender, EventArgs e)
		{
			cntFP_Click?.Invoke((int)((Button)sender).Tag);
		}
	}
}
