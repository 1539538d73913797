/*
 * Turns yyyyMMdd integers into accounting months and years. A date belongs to the month whose
 * closing day mint締日 it does not pass, and a year runs twelve such months from start month mint期首.
 * Fnc年月範囲取得 turns mintStartDate and mintEndDate into the first and last day of the years that
 * contain them.
 */
using System;
namespace cls共通
{
	//**************************************
	//日付管理クラス
	//締日による年月度、期首による年度の範囲を求める
	//
	//作成
	//2010/08/31
	//**************************************
	public class mCls日付管理
	{
		#region 変数
		public int mintStartDate = 0;        //開始日付 yyyyMMdd
		public int mintEndDate = 0;          //終了日付 yyyyMMdd
		public int mint締日 = 0;             //締日 0,31=月末
		public int mint期首 = 1;             //期首月
		public int mint週開始 = 0;           //週開始曜日

		public int mintStart年月度 = 0;      //開始日付の年月度 yyyyMM
		public int mintStart年日付 = 0;      //開始年月度を含む年度の初日 yyyyMMdd
		public int mintEnd年日付 = 0;        //終了年月度を含む年度の末日 yyyyMMdd
		#endregion

		//**************************************
		//日付範囲取得（年月度）
		//締日より後の日付は翌月度
		//**************************************
		public bool Fnc日付範囲取得()
		{
			// Sets only the start month; mintEndDate is not read here.
			mintStart年月度 = Fnc年月度(mintStartDate);
			return true;
		}

		//**************************************
		//年月範囲取得（年度）
		//期首月から１２ヶ月度
		//**************************************
		public bool Fnc年月範囲取得()
		{
			DateTime wkdatStart = Fnc年度開始月(Fnc年月度(mintStartDate));
			DateTime wkdatEnd = Fnc年度開始月(Fnc年月度(mintEndDate)).AddMonths(11);

			if (mint締日 == 0 || mint締日 >= 31)
			{
				mintStart年日付 = Fnc日付(wkdatStart);
				// With month-end closing the months are calendar months: the year runs from the
				// 1st of the start month to the last day of the eleventh month after it.
				mintEnd年日付 = Fnc日付(wkdatEnd.AddMonths(1).AddDays(-1));
			}
			else
			{
				// Example: with closing day 20 and start month 4, the year runs from March 21 to
				// March 20 of the following year.
				mintStart年日付 = Fnc日付(Fnc締日(wkdatStart.AddMonths(-1)).AddDays(1));
				mintEnd年日付 = Fnc日付(Fnc締日(wkdatEnd));
			}
			return true;
		}

		//年月度 yyyyMM
		private int Fnc年月度(int intYyyymmdd)
		{
			DateTime wkdat = new DateTime(intYyyymmdd / 10000, intYyyymmdd / 100 % 100, 1);
			// Example: with mint締日 20, the 25th of March falls in April's month, while the 20th
			// itself stays in March.
			if (mint締日 != 0 && mint締日 < 31 && intYyyymmdd % 100 > Fnc締日(wkdat).Day)
			{
				wkdat = wkdat.AddMonths(1);
			}
			return wkdat.Year * 100 + wkdat.Month;
		}

		//年月度を含む年度の期首月（１日）
		private DateTime Fnc年度開始月(int intYyyymm)
		{
			// A start month outside 1 to 12 falls back to January.
			int wkint期首 = (mint期首 < 1 || mint期首 > 12) ? 1 : mint期首;
			int wkintYear = intYyyymm / 100;
			// Example: with start month 4, month 3 belongs to the year that began in April of the
			// previous calendar year.
			if (intYyyymm % 100 < wkint期首)
			{
				wkintYear = wkintYear - 1;
			}
			return new DateTime(wkintYear, wkint期首, 1);
		}

		//その月の締日（月の日数を超えない）
		private DateTime Fnc締日(DateTime dat月)
		{
			// Capping at the month's length makes closing day 30 fall on the 28th or 29th in
			// February.
			return new DateTime(dat月.Year, dat月.Month, Math.Min(mint締日, DateTime.DaysInMonth(dat月.Year, dat月.Month)));
		}

		private int Fnc日付(DateTime dat)
		{
			return dat.Year * 10000 + dat.Month * 100 + dat.Day;
		}
	}
}
