using System.Windows.Forms;

namespace ZENMETOR.Util
{
	/// <summary>
	/// Table layout panel of the POS screens (SearchControl).
	/// </summary>
	public class POSTableLayoutPanel : TableLayoutPanel
	{
	}
}
