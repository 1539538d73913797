/*
 * Holds only the database connection passed to master finder dialogs; it has no layout or behavior
 * of its own.
 */
using System.Windows.Forms;
using Npgsql;
namespace FrmMs_Get
{
	//**************************************
	//マスタファインダ共用フォーム（この帳票では接続の受け渡しのみ）
	//**************************************
	public class mFrmMs_Get : Form
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
	}
}
