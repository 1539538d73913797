//**************************************
//自由選択フォーム（この帳票では選択状態の保持のみ）
//**************************************
namespace Frm部門選択
{
	/// <summary>
	/// Plain holder of codes and selection flags; mintBumon_Max counts the filled entries.
	/// </summary>
	public class mFrm部門選択
	{
		public BUMON_SET[] mudtBUMON_SET = new BUMON_SET[0];
		public int mintBumon_Max = 0;

		public struct BUMON_SET
		{
			public int intCd;
			public bool blnBSEL;
		}
	}
}
namespace Frm仕入選択
{
	/// <summary>
	/// Same shape as the department holder: codes with a selection flag, and a count.
	/// </summary>
	public class mFrm仕入選択
	{
		public SIIRE_SET[] mudtSiire_SET = new SIIRE_SET[0];
		public int mintSiire_Max = 0;

		public struct SIIRE_SET
		{
			public int intCd;
			public bool blnSEL;
		}
	}
}
namespace Frmメーカー選択
{
	/// <summary>
	/// Same shape: codes with a selection flag; mintmaker_Max counts the filled entries.
	/// </summary>
	public class mFrmメーカー選択
	{
		public MAKER_SET[] mudtmaker_SET = new MAKER_SET[0];
		public int mintmaker_Max = 0;

		public struct MAKER_SET
		{
			public int intCd;
			public bool blnSEL;
		}
	}
}
namespace Frm担当選択
{
	public class mFrm担当選択
	{
		public TANTO_SET[] mudtTanto_SET = new TANTO_SET[0];
		public int mintTanto_Max = 0;

		public struct TANTO_SET
		{
			/// <summary>
			/// Staff codes are held as long, unlike the int codes in the other holders.
			/// </summary>
			public long lngCD;
			public bool blnSEL;
		}
	}
}
