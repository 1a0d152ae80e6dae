/*
 * Executes Commands.About with null arguments, then calls Completed to finish the action.
 */
using Welratra.Controller.Desktop.Main;

namespace Welratra.Controller.Desktop.Actions
{
	public class AboutWelratraAction : AbstractAction 
	{
		public void ShowAbout()
		{
			Commands.About.Execute(null, null);
			Completed();
		}
	}
}
