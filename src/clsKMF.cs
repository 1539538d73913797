/*
 * Appends the CD and NYUKAI values of every KMF row for company mintKaisya to a table the caller
 * supplies.
 */
using System;
using System.Data;
using Npgsql;
namespace clsKMF
{
	//**************************************
	//顧客マスタクラス（KMF）
	//**************************************
	public class mclsKMF
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
		public int mintKaisya;                            //会社

		//**************************************
		//顧客の入会日の取得
		//
		//引数
		//dtbData CD, NYUKAI を持つテーブル
		//pblnMsg （この帳票では False）
		//
		//戻り値
		//True=正常 False=異常
		//**************************************
		public bool FncKMF_DataTable_NYUKAI(ref DataTable dtbData, bool pblnMsg)
		{
			try
			{
				// dtbData is not cleared and must already have CD and NYUKAI columns.
				using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT CD, NYUKAI FROM KMF WHERE KAISYA = @KAISYA", mcnnMate))
				{
					cmd.Parameters.AddWithValue("KAISYA", mintKaisya);
					using (NpgsqlDataReader dr = cmd.ExecuteReader())
					{
						while (dr.Read())
						{
							DataRow row = dtbData.NewRow();
							row["CD"] = dr[0];
							row["NYUKAI"] = dr[1];
							dtbData.Rows.Add(row);
						}
					}
				}
				return true;
			}
			catch (Exception)
			{
				// Any failure, such as a missing column in dtbData, returns false; rows added
				// before the failure stay in the table.
				return false;
			}
		}
	}
}
