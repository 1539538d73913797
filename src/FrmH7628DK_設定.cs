using System.Windows.Forms;
namespace H7628DK
{
	//**************************************
	//設定フォーム（帳票のプリンター）
	//**************************************
	public class FrmH7628DK_設定 : Form
	{
	}
}
