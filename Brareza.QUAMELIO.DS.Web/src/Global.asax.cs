/*
 * ASP.NET application class whose constructor only sets components to a new, empty container.
 */
using System.ComponentModel;
using System.Web;

namespace Brareza.QUAMELIO.DS.Web
{
	public class Global : System.Web.HttpApplication
	{
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			InitializeComponent();
		}	
		
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
	}
}
