using System.Windows.Forms;
namespace H7628DK
{
	//**************************************
	//帳票出力フォーム（1=表示 2=即印字 3=PDF）
	//**************************************
	public class mFrmRptPrint : Form
	{
	}
}
