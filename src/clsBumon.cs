/*
 * Appends the BUMON and BKUBN2 values of every department of company mintKaisya to a table the
 * caller supplies.
 */
using System.Data;
using Npgsql;
namespace clsBumon
{
	//**************************************
	//部門マスタクラス（BUMON）
	//**************************************
	public class mclsBumon
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
		public int mintKaisya;                            //会社

		//**************************************
		//部門区分２の取得
		//
		//引数
		//dtbData BUMON, BKUBN2 を持つテーブル
		//
		//戻り値
		//True=正常 False=異常
		//**************************************
		public bool Fnc部門区分２_Get(ref DataTable dtbData)
		{
			// mcnnMate must already be open; rows are added to dtbData without clearing it, and
			// dtbData must already have BUMON and BKUBN2 columns.
			using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT BUMON, BKUBN2 FROM BUMON WHERE KAISYA = @KAISYA", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mintKaisya);
				using (NpgsqlDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						DataRow row = dtbData.NewRow();
						row["BUMON"] = dr[0];
						row["BKUBN2"] = dr[1];
						dtbData.Rows.Add(row);
					}
				}
			}
			// Always returns true: a query error is thrown to the caller rather than reported as
			// false.
			return true;
		}
	}
}
