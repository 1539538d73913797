using System.Data;
using System.Windows.Forms;
using Npgsql;
namespace Frmモニター明細
{
	//**************************************
	//売上明細取得フォーム
	//表示されると gcnnMate から取得して自ら閉じる
	//**************************************
	public class mFrmモニター明細 : Form
	{
		#region 変数
		public NpgsqlConnection gcnnMate;                 //ＤＢコネクション
		public int gintBaraType = 0;
		public int gintTABLE = 0;                          //対象テーブル（売上ＴＲ）
		public bool gblnGeT明細 = false;                   //URTZM を取得
		public bool gblnGet合計 = false;                   //URTZT を取得
		public bool gblnFrmDisp = false;                   //True=取得中を表示
		public bool gblnSort = false;                      //True=S_DATE, REGNO, KUBN, DENP, GNO 順
		public bool gblnUrtzm_9394 = false;                //True=客数訂正（KUBN 93,94）も取得
		public bool gblnCancel = false;                    //True=取得が完了しなかった
		public Para基本[] gPara基本 = new Para基本[41];    //抽出条件
		public Para取得[] gPara取得T = new Para取得[41];   //取得項目（URTZT）
		public Para取得[] gPara取得M = new Para取得[41];   //取得項目（URTZM）
		public DataTable gdtbOutTableT = new DataTable();  //取得結果（URTZT）
		public DataTable gdtbOutTableM = new DataTable();  //取得結果（URTZM）
		#endregion

		public struct Para基本
		{
			public bool blnWhereFlag;
			public long lngFrom;
			public long lngTo;
		}

		public struct Para取得
		{
			public bool blnGetFlag;
		}

		//**************************************
		//パラメータ・取得結果の初期化
		//**************************************
		public void subPara_new()
		{
			gPara基本 = new Para基本[41];
			gPara取得T = new Para取得[41];
			gPara取得M = new Para取得[41];
			gdtbOutTableT = new DataTable();
			gdtbOutTableM = new DataTable();
			gblnUrtzm_9394 = false;
			gblnCancel = false;
		}
	}
}
