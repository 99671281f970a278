using TelsaVio;
using System.Windows.Forms;

namespace TelsaVio
{
	/// <summary>
	/// Only the private constructor is shown here; setNameValue, called from the form, is defined
	/// elsewhere in this partial class.
	/// </summary>
	public partial class RegIntConv
	{
		private RegIntConv()
		{		// constructor blocked since static class
		}
	}
}
