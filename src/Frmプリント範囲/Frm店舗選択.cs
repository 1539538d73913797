/*
 * Holds the store list loaded by the print-range form, one TENPO_SET per row, with mintTenpo_Max
 * as the number of filled entries.
 */
using System.Windows.Forms;
namespace Frm店舗選択
{
	//**************************************
	//店舗自由選択フォーム
	//**************************************
	public class mFrm店舗選択 : Form
	{
		public TENPO_SET[] mudtTENPO_SET = new TENPO_SET[0];
		public int mintTenpo_Max = 0;

		public struct TENPO_SET
		{
			public int intCd;            //店舗コード
			public string strName;       //店舗名称
			public bool blnTSEL;         //選択
		}
	}
}
