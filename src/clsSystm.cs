/*
 * Reads one company's HAJIME and SIME values from SYSTM into the single element of mudtSYSTM; the
 * caller stores the company in mudtSYSTM[0].mintKAISYA before calling fncシステム_get.
 */
using Npgsql;
namespace clsSystm
{
	//**************************************
	//システムマスタクラス（SYSTM）
	//**************************************
	public class mclsSystm
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
		/// <summary>
		/// Always exactly one element, and index 0 is both the input and the output.
		/// </summary>
		public SYSTM[] mudtSYSTM = new SYSTM[1];

		public struct SYSTM
		{
			public int mintKAISYA;       //会社
			public int mintHAJIME;       //期首月
			public int mintSIME;         //締日
		}

		//**************************************
		//クリア
		//**************************************
		public void subシステム_Clear_All()
		{
			// Replacing the array also zeroes the company, so it must be set again before the next
			// fetch.
			mudtSYSTM = new SYSTM[1];
		}

		//**************************************
		//取得（mudtSYSTM[0].mintKAISYA の会社）
		//
		//戻り値
		//True=あり False=なし
		//**************************************
		public bool fncシステム_get()
		{
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT HAJIME, SIME FROM SYSTM WHERE KAISYA = @KAISYA", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mudtSYSTM[0].mintKAISYA);
				using (NpgsqlDataReader dr = cmd.ExecuteReader())
				{
					if (!dr.Read())
					{
						// With no row, the earlier HAJIME and SIME values are kept.
						return false;
					}
					// Convert.ToInt32 accepts any numeric column type, but a NULL value throws.
					mudtSYSTM[0].mintHAJIME = System.Convert.ToInt32(dr[0]);
					mudtSYSTM[0].mintSIME = System.Convert.ToInt32(dr[1]);
				}
			}
			return true;
		}
	}
}
