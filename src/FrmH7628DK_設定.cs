/*
 * Lets the user choose the printer for this report and saves the choice into the screen-definition
 * XML file. On Load it reads the whole definition with XmlSerializer and lists every installed
 * printer, selecting the saved one or, if none is saved, the system default. OK writes the
 * definition back to the same file. It then puts the printer name into
 * ModH7628DK_Main.gstrPrinterNm and into the header of the shared print-range form. Cancel closes
 * the dialog and writes nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
namespace H7628DK
{
	//**************************************
	//設定フォーム（帳票のプリンター）
	//画面定義の Xmlプリンター を選んだプリンターに書き換える
	//**************************************
	public class FrmH7628DK_設定 : Form
	{
		/// <summary>
		/// The file is read on Load and rewritten on OK, both times with the same Shift_JIS
		/// encoding, so it stays in one code page.
		/// </summary>
		private string mstrXml画面定義_File = ModH7628DK_Main.gstrAPL_PATH + @"\INI\H7628DK_顧客売上管理表.xml";
		private System.Text.Encoding Shift_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");
		private XmlSerializer serializer = new XmlSerializer(typeof(mFrmH7628DK.XmlData));
		private mFrmH7628DK.XmlData mXml画面定義;
		public ComboBox cmbプリンター = new ComboBox();
		public Button btnOK = new Button();
		public Button btnCancel = new Button();

		public FrmH7628DK_設定()
		{
			Label lbl = new Label();
			Text = "設定";
			Font = new Font("Noto Sans CJK JP", 9f);
			ClientSize = new Size(420, 110);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			lbl.Text = "プリンター";
			lbl.SetBounds(12, 18, 80, 20);
			cmbプリンター.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbプリンター.SetBounds(96, 14, 310, 24);
			btnOK.Text = "ＯＫ";
			btnOK.SetBounds(216, 66, 90, 30);
			btnOK.Click += btnOK_Click;
			btnCancel.Text = "キャンセル";
			btnCancel.SetBounds(316, 66, 90, 30);
			btnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { lbl, cmbプリンター, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Load += FrmH7628DK_設定_Load;
		}

		//**************************************
		//画面定義の読込、プリンター一覧（今のプリンター、未設定なら既定のプリンターを選ぶ）
		//**************************************
		private void FrmH7628DK_設定_Load(object sender, EventArgs e)
		{
			// The definition is read on every Load, so mXml画面定義 is only filled once the form has
			// loaded, and btnOK_Click relies on that.
			using (StreamReader sr = new StreamReader(mstrXml画面定義_File, Shift_JIS))
			{
				mXml画面定義 = (mFrmH7628DK.XmlData)serializer.Deserialize(sr);
			}
			foreach (string strPrinter in PrinterSettings.InstalledPrinters)
			{
				cmbプリンター.Items.Add(strPrinter);
			}
			// A missing or blank saved printer falls back to the default printer name of a fresh
			// PrinterSettings.
			string strNow = (mXml画面定義.Xmlプリンター ?? "").Trim();
			cmbプリンター.SelectedItem = strNow.Length > 0 ? strNow : new PrinterSettings().PrinterName;
		}

		//**************************************
		//ＯＫ：画面定義へ書込み、プリンター名・ヘッダー表示の更新
		//**************************************
		private void btnOK_Click(object sender, EventArgs e)
		{
			// With no selection the file and the header are left as they are, but the dialog still
			// closes with OK.
			if (cmbプリンター.SelectedItem != null)
			{
				mXml画面定義.Xmlプリンター = cmbプリンター.SelectedItem.ToString();
				using (StreamWriter sw = new StreamWriter(mstrXml画面定義_File, false, Shift_JIS))
				{
					serializer.Serialize(sw, mXml画面定義);
				}
				ModH7628DK_Main.gstrPrinterNm = mXml画面定義.Xmlプリンター;
				// Slot 11 is the printer slot of the header; mcntHP_Disp shows the new name at
				// once.
				ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_NAME[11] = mXml画面定義.Xmlプリンター;
				ModH7628DK_Main.gFrmプリント範囲.CntHP.mcntHP_Disp();
			}
			DialogResult = DialogResult.OK;
		}
	}
}
