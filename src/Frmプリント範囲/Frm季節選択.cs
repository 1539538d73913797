/*
 * Holds the season list loaded by the print-range form, one KISETU_SET per row, with
 * mintKisetu_Max as the number of filled entries.
 */
using System.Windows.Forms;
namespace Frm季節選択
{
	//**************************************
	//季節自由選択フォーム
	//**************************************
	public class mFrm季節選択 : Form
	{
		public KISETU_SET[] mudtKISETU_SET = new KISETU_SET[0];
		public int mintKisetu_Max = 0;

		public struct KISETU_SET
		{
			public int intCd;            //季節コード
			public string strName;       //季節名称
			public bool blnSEL;          //選択
		}
	}
}
