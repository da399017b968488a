using System.Windows.Forms;

namespace IxlaVan
{
	/// <summary>
	/// The message box the forms call in the form of user32's MessageBox(hWnd, text, caption,
	/// type). user32 is not there under Mono, so the message is shown through Windows Forms.
	/// </summary>
	public class Win32
	{
		public static int MessageBox(int hWnd, string text, string caption, int type)
		{
			return (int)System.Windows.Forms.MessageBox.Show(text, caption);
		}
	}
}
