/*
 * Declares the master classes that the shared module creates. Each holds only a connection and a
 * reference to the shared DB helper, and neither field is set here.
 */
using Npgsql;
//**************************************
//マスタクラス（この帳票では接続の受け渡しのみ）
//**************************************
namespace clsTenpo
{
	//店舗クラス
	public class mclsTenpo
	{
		/// <summary>
		/// Both fields start null; nothing here creates a connection, so a caller must assign one
		/// before any use.
		/// </summary>
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsDbnri
{
	//DB他オペクラス
	public class mclsDbnri
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsBunri
{
	//分類クラス
	public class mclsBunri
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsTanto
{
	//担当者クラス
	public class mclsTanto
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsSiire
{
	//仕入会社クラス
	public class mclsSiire
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsMaker
{
	//メーカークラス
	public class mclsMaker
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsSyohn
{
	//商品クラス
	public class mclsSyohn
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsClass
{
	//クラス変換クラス
	public class mclsClass
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
namespace clsRegmf
{
	//レジマスタクラス
	public class mclsRegmf
	{
		public NpgsqlConnection mcnnMate;                 //ＤＢコネクション
		public clsCommDB.mclsCommDB mobjcommDB;           //共通ＤＢクラス
	}
}
