/*
 * A Panel whose painting goes through an off-screen buffer, reducing flicker.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication
{
	public class DoubleBufferPanel : Panel
	{
		public DoubleBufferPanel()
		{
			DoubleBuffered = true;
		}
	}
}
