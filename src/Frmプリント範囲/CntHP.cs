using System.Windows.Forms;
namespace Frmプリント範囲
{
	//**************************************
	//ヘッダー表示コントロール
	//**************************************
	public class CntHP : UserControl
	{
		public string[] mcntHP_NAME = new string[12];

		public void mcntHP_Init()
		{
		}

		public void mcntHP_Disp()
		{
		}
	}
}
