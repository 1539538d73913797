using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using GrapeCity.ActiveReports;
namespace H7628DK
{
	//**************************************
	//顧客売上管理表 帳票
	//A4 横、gdtbMain の店舗ごとに 1 ページ
	//（座標は 1/100 インチ）
	//**************************************
	public class rptH7628DK : SectionReport
	{
		private const float mL = 30f;                   //左端
		private const float mT = 120f;                  //見出し上端
		private const float mH見出し = 50f;
		private const float mH行 = 23f;
		private float[] msngX = new float[35];          //列の境界（月,昨今,客数,客単価,品数,品単価,回数・金額×14）
		private List<int> mlstStart = new List<int>();  //店舗ごとの先頭行
		private Font mfntTitle = new Font("Noto Sans CJK JP", 16f, FontStyle.Bold);
		private Font mfnt = new Font("Noto Sans CJK JP", 8f);
		private Font mfnt見出し = new Font("Noto Sans CJK JP", 6.5f);
		private Font mfnt明細 = new Font("Noto Sans CJK JP", 7f);
		private Font mfnt金額 = new Font("Noto Sans CJK JP", 6f);

		public rptH7628DK()
		{
			float[] sngW = { 44f, 20f, 40f, 40f, 40f, 40f };
			PageWidth = 11.69f;
			PageHeight = 8.27f;
			msngX[0] = mL;
			for (int intI = 1; intI <= 34; intI++)
			{
				msngX[intI] = msngX[intI - 1] + (intI <= 6 ? sngW[intI - 1] : (1169f - mL * 2 - 224f) / 28f);
			}
		}

		//**************************************
		//1 ページ（1 店舗）の描画
		//
		//戻り値
		//次のページがあれば true
		//**************************************
		protected override bool PageDraw(Graphics g, int intPage)
		{
			DataTable dtb = ModH7628DK_Main.gdtbMain;
			if (intPage == 0)
			{
				mlstStart.Clear();
				for (int intI = 0; intI <= dtb.Rows.Count - 1; intI++)
				{
					if (intI == 0 || Conversions.ToInteger(dtb.Rows[intI]["TENPO"]) != Conversions.ToInteger(dtb.Rows[intI - 1]["TENPO"]))
					{
						mlstStart.Add(intI);
					}
				}
				if (mlstStart.Count == 0)
				{
					return false;
				}
			}
			int intRow = mlstStart[intPage];
			int intTenpo = Conversions.ToInteger(dtb.Rows[intRow]["TENPO"]);
			string strName;
			switch (intTenpo)
			{
				case 99998:
					strName = "指定店合計";
					break;
				case 99999:
					strName = "店舗合計";
					break;
				default:
					strName = ModH7628DK_Main.gFnc店舗名称取得(intTenpo);
					break;
			}

			//タイトル・条件
			subText(g, ModH7628DK_Main.gHeaderTitle, mfntTitle, 0f, 35f, 1169f, 35f, StringAlignment.Center);
			subText(g, "基準年月：" + Strings.Format(ModH7628DK_Main.gintYYYYMM, "0000/00"), mfnt, mL, 78f, 400f, 18f, StringAlignment.Near);
			subText(g, "店舗：" + Strings.Format(intTenpo, "0") + "　" + strName, mfnt, mL, 96f, 400f, 18f, StringAlignment.Near);
			subText(g, "印刷日：" + Strings.Format(ModH7628DK_Main.gobjCommDB.mintSYSDATE, "0000/00/00"), mfnt, 1169f - mL - 400f, 96f, 400f, 18f, StringAlignment.Far);

			//見出し
			ModH7628DK_Main.帳票ヘッダー項目[] udt = ModH7628DK_Main.gudt帳票ヘッダー項目Data;
			ModH7628DK_Main.帳票ヘッダー項目 h = udt[3];
			string[] strHead = { h.mstrHeaderNm1, h.mstrHeaderNm2, h.mstrHeaderNm3, h.mstrHeaderNm4, h.mstrHeaderNm5,
				h.mstrHeaderNm6, h.mstrHeaderNm7, h.mstrHeaderNm8, h.mstrHeaderNm9, h.mstrHeaderNm10, h.mstrHeaderNm11, h.mstrHeaderNm12, h.mstrHeaderNm13,
				h.mstrHeaderNm14, h.mstrHeaderNm15, h.mstrHeaderNm16, h.mstrHeaderNm17, h.mstrHeaderNm18, h.mstrHeaderNm19 };
			subBox(g, strHead[0], 0, 2, mT, mH見出し);
			for (int intI = 1; intI <= 4; intI++)
			{
				subBox(g, strHead[intI], intI + 1, intI + 2, mT, mH見出し);
			}
			subBox(g, udt[1].mstrHeaderNm1, 6, 22, mT, 16f);
			subBox(g, udt[1].mstrHeaderNm2, 22, 34, mT, 16f);
			subBox(g, udt[2].mstrHeaderNm1, 6, 14, mT + 16f, 16f);
			subBox(g, "", 14, 26, mT + 16f, 16f);
			subBox(g, udt[2].mstrHeaderNm2, 26, 28, mT + 16f, 16f);
			subBox(g, "", 28, 34, mT + 16f, 16f);
			for (int intI = 0; intI <= 13; intI++)
			{
				subBox(g, strHead[intI + 5], 6 + intI * 2, 8 + intI * 2, mT + 32f, 18f);
			}

			//明細（月ごとの昨・今、年計）
			float sngY = mT + mH見出し;
			for (; intRow <= dtb.Rows.Count - 1 && Conversions.ToInteger(dtb.Rows[intRow]["TENPO"]) == intTenpo; intRow++)
			{
				DataRow dRow = dtb.Rows[intRow];
				decimal decKyaku = Conversions.ToDecimal(dRow["KYAKU"]);
				decimal decKosu = Conversions.ToDecimal(dRow["KOSU"]);
				decimal decUrkei = Conversions.ToDecimal(dRow["URKEI"]);
				string[] strItem = new string[34];
				strItem[0] = Conversions.ToInteger(dRow["NO"]) == 99 ? "合計" : Strings.Format(Conversions.ToInteger(dRow["YYYYMM"]), "0000/00");
				strItem[1] = Conversions.ToInteger(dRow["FLAG"]) == 2 ? "昨" : "今";
				strItem[2] = Strings.Format(decKyaku, "#,##0");
				strItem[3] = Strings.Format(decKyaku <= 0 | decUrkei <= 0 ? 0 : Conversion.Int(decUrkei / decKyaku), "#,##0");
				strItem[4] = Strings.Format(decKosu, "#,##0");
				strItem[5] = Strings.Format(decKosu <= 0 | decUrkei <= 0 ? 0 : Conversion.Int(decUrkei / decKosu), "#,##0");
				for (int intK = 1; intK <= 14; intK++)
				{
					string strKai = intK <= 8 ? "KKAI_" + Strings.Format(intK, "00") : "UKAI_" + Strings.Format(intK - 8, "00");
					string strKin = intK <= 8 ? "KKIN_" + Strings.Format(intK, "00") : "UKIN_" + Strings.Format(intK - 8, "00");
					strItem[4 + intK * 2] = Strings.Format(Conversions.ToDecimal(dRow[strKai]), "#,##0");
					strItem[5 + intK * 2] = Strings.Format(Math.Round(Conversions.ToDecimal(dRow[strKin]) / 1000m, 0, MidpointRounding.AwayFromZero), "#,##0");
				}
				for (int intI = 0; intI <= 33; intI++)
				{
					subText(g, strItem[intI], intI <= 5 ? mfnt明細 : mfnt金額, msngX[intI] + 1f, sngY, msngX[intI + 1] - msngX[intI] - 5f, mH行, intI <= 1 ? StringAlignment.Center : StringAlignment.Far);
				}
				sngY = sngY + mH行;
				g.DrawLine(strItem[1] == "昨" ? Pens.LightGray : Pens.Black, mL, sngY, msngX[34], sngY);
			}
			for (int intI = 0; intI <= 34; intI++)
			{
				g.DrawLine(intI > 6 && intI % 2 == 1 ? Pens.LightGray : Pens.Black, msngX[intI], mT + mH見出し, msngX[intI], sngY);
			}
			return intPage + 1 < mlstStart.Count;
		}

		//**************************************
		//見出しの枠と文字（列 intC1 から intC2 の手前まで）
		//**************************************
		private void subBox(Graphics g, string strText, int intC1, int intC2, float sngY, float sngH)
		{
			g.DrawRectangle(Pens.Black, msngX[intC1], sngY, msngX[intC2] - msngX[intC1], sngH);
			subText(g, strText, mfnt見出し, msngX[intC1], sngY, msngX[intC2] - msngX[intC1], sngH, StringAlignment.Center);
		}

		//**************************************
		//文字（縦は中央）
		//**************************************
		private void subText(Graphics g, string strText, Font fnt, float sngX, float sngY, float sngW, float sngH, StringAlignment align)
		{
			using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
			{
				sf.Alignment = align;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString(strText, fnt, Brushes.Black, new RectangleF(sngX, sngY, sngW, sngH), sf);
			}
		}
	}
}
