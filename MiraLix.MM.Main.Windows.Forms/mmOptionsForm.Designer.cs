using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	public partial class mmOptionsForm
	{
		#region DataMembers

		private IContainer components = null;

		#endregion

		#region EventHandler and Invokers

		protected virtual void AddOptionControl(int controlIndex)
		{
		}

		/// <summary>
		/// Defines the option control in response to a tvwOptions.AfterSelect event.
		/// </summary>		
		protected virtual void tvwOptions_AfterSelect(object sender, TreeViewEventArgs e)
		{
			this.tvwOptions.SelectedNode.Expand();
			if(this.tvwOptions.SelectedNode.Nodes.Count > 0)
			{
				this.tvwOptions.SelectedNode = this.tvwOptions.SelectedNode.FirstNode;
			}
		}

		/// <summary>
		/// Last chance to change deny topmost node selection and all node expanstion.
		/// </summary>
		protected virtual void tvwOptions_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			this.tvwOptions.CollapseAll();
		}
		#endregion
	}
}
