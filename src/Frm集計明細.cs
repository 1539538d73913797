/*
 * Carries selection sets between screens: callers store chosen codes, counts and flags in these
 * public fields, and the form itself runs no logic on them.
 */
using System.Windows.Forms;
using Npgsql;
namespace Frm集計明細
{
	//**************************************
	//集計自由共用フォーム（この帳票では条件の受け渡しのみ）
	//**************************************
	public class mFrm集計明細 : Form
	{
		public NpgsqlConnection gcnnMate;                 //ＤＢコネクション
		public Para基本[] gPara基本 = new Para基本[41];    //抽出条件

		/// <summary>
		/// These arrays start empty rather than null, so a loop over Length sees no codes until a
		/// selection is stored.
		/// </summary>
		public int[] mudtTENPO_SET = new int[0];          //指定店舗
		public int mintTENPO_Free_MAX = 0;
		public bool mblnTenpoFree = false;
		public int[] mudtBUMON_SET = new int[0];          //指定部門
		public int mintBUMON_Free_MAX = 0;
		public bool mblnBumonFree = false;
		public int[] mudtSIIRE_SET = new int[0];          //指定仕入先
		public int mintSIIRE_Free_MAX = 0;
		public bool mblnSiireFree = false;
		public int[] mudtMAKER_SET = new int[0];          //指定メーカー
		public int mintMAKER_Free_MAX = 0;
		public bool mblnMakerFree = false;
		public int[] mudtKISETU_SET = new int[0];         //指定季節
		public int mintKISETU_Free_MAX = 0;
		public bool mblnKisetuFree = false;
		public long[] mudtTanto_SET = new long[0];        //指定担当者
		public int mintTanto_Free_MAX = 0;
		public bool mblnTantoFree = false;

		/// <summary>
		/// Holds only the on/off flag for each slot; unlike the Para基本 of the detail-fetch form, it
		/// has no range bounds.
		/// </summary>
		public struct Para基本
		{
			public bool blnWhereFlag;
		}
	}
}
