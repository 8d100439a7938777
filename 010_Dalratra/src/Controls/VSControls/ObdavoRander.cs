/*
 * Declares a component whose only member is an empty parameterless constructor.
 */
using System.Windows.Forms;
using System.ComponentModel;
namespace Dalratra.Controls.VSControls
{
	public class ObdavoRander : Component
	{
		public ObdavoRander()
		{
		}
	}
}
