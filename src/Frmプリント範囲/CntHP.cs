/*
 * Draws the dark header band as twelve white labels at fixed positions, the title in a large bold
 * font. Each label shows the matching string from mcntHP_NAME. mcntHP_Init empties all the
 * strings, so callers fill mcntHP_NAME after it and then call mcntHP_Disp.
 */
using System.Drawing;
using System.Windows.Forms;
namespace Frmプリント範囲
{
	//**************************************
	//ヘッダー表示コントロール
	//
	//mcntHP_NAME
	//0=タイトル 1=PGMID 2=バージョン 3,4=店舗 5,6=端末 7,8=担当者 9,10=予備 11=プリンター
	//**************************************
	public class CntHP : UserControl
	{
		public string[] mcntHP_NAME = new string[12];

		private Label[] mlblHP = new Label[12];
		//表示位置（X,Y,幅）
		private static readonly int[,] mintPos = new int[12, 3]
		{
			{ 10, 4, 560 }, { 760, 8, 100 }, { 860, 8, 130 },
			{ 10, 42, 70 }, { 80, 42, 60 }, { 150, 42, 70 }, { 220, 42, 60 },
			{ 290, 42, 60 }, { 350, 42, 70 }, { 430, 42, 10 }, { 440, 42, 10 }, { 560, 42, 430 }
		};

		//**************************************
		//初期化（表示ラベルの作成）
		//**************************************
		public void mcntHP_Init()
		{
			int intI;

			this.Controls.Clear();
			this.Height = 66;
			this.BackColor = Color.MidnightBlue;
			for (intI = 0; intI <= 11; intI++)
			{
				mcntHP_NAME[intI] = "";
				mlblHP[intI] = new Label();
				mlblHP[intI].ForeColor = Color.White;
				mlblHP[intI].SetBounds(mintPos[intI, 0], mintPos[intI, 1], mintPos[intI, 2], intI == 0 ? 36 : 20);
				if (intI == 0)
				{
					mlblHP[intI].Font = new Font(this.Font.FontFamily, 16f, FontStyle.Bold);
				}
				this.Controls.Add(mlblHP[intI]);
			}
		}

		//**************************************
		//表示
		//**************************************
		public void mcntHP_Disp()
		{
			int intI;

			for (intI = 0; intI <= 11; intI++)
			{
				// Before mcntHP_Init the labels are null, so Disp does nothing.
				if (mlblHP[intI] != null)
				{
					mlblHP[intI].Text = mcntHP_NAME[intI];
				}
			}
		}
	}
}
