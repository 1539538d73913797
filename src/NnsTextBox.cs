/*
 * Keeps a TextBox within MaxByte bytes of Shift_JIS: typed keys that would overflow are blocked,
 * and pasted or assigned text is cut from the end.
 */
using System.Text;
using System.Windows.Forms;
namespace NnsTextBox
{
	//**************************************
	//バイト数制限付きテキストボックス
	//入力を Shift_JIS のバイト数で MaxByte までに制限する
	//**************************************
	public class NnsTextBox : TextBox
	{
		private static Encoding Shift_JIS = Encoding.GetEncoding("Shift_JIS");
		public int MaxByte = 0;                          //最大バイト数（0=制限なし）

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Control characters such as Backspace always pass; Ctrl+V passes here too, and
			// OnTextChanged trims whatever it pastes.
			if (MaxByte > 0 && !char.IsControl(e.KeyChar))
			{
				// Selected text is removed first, because the typed character replaces it.
				string wkstr = Text.Remove(SelectionStart, SelectionLength);
				if (Shift_JIS.GetByteCount(wkstr + e.KeyChar) > MaxByte)
				{
					e.Handled = true;
				}
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			if (MaxByte > 0 && Shift_JIS.GetByteCount(Text) > MaxByte)
			{
				string wkstr = Text;
				// Removes one character per pass; with MaxByte 4, two full-width characters plus
				// "a" (5 bytes) lose the "a".
				while (Shift_JIS.GetByteCount(wkstr) > MaxByte)
				{
					wkstr = wkstr.Substring(0, wkstr.Length - 1);
				}
				// Assigning Text raises OnTextChanged again, and that call reaches the base;
				// returning here means TextChanged is never raised for the over-long value.
				Text = wkstr;
				return;
			}
			base.OnTextChanged(e);
		}
	}
}
