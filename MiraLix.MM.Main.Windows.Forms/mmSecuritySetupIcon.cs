using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Icon shown beside a secure control in security setup mode. Clicking it opens the security
	/// setup form of that control.
	/// </summary>
	[ToolboxItem(false)]
	public class mmSecuritySetupIcon : mmPictureBox
	{
		protected ImmUISecurity SecureControl;

		/// <summary>
		/// Used by icons that are not tied to a control, such as the form icon.
		/// </summary>
		protected mmSecuritySetupIcon()
		{
			Image = SystemIcons.Shield.ToBitmap();
			SizeMode = PictureBoxSizeMode.StretchImage;
			Size = new Size(16, 16);
			Cursor = Cursors.Hand;
			Click += new EventHandler(mmPictureBox_Click);
		}

		/// <summary>
		/// Places the icon next to the control on the side given by iconAlign, in the coordinates of
		/// the container the icon is added to (the grandparent when the control sits in a table
		/// layout panel).
		/// </summary>
		public mmSecuritySetupIcon(ImmUISecurity secureControl, mmSecurityIconAlign iconAlign) : this()
		{
			SecureControl = secureControl;
			Control control = (Control)secureControl;
			Rectangle bounds = control.Bounds;
			if (control.Parent is TableLayoutPanel)
			{
				bounds.Offset(control.Parent.Location);
			}
			switch (iconAlign)
			{
				case mmSecurityIconAlign.Left:
					Location = new Point(bounds.Left - Width - 2, bounds.Top);
					break;
				case mmSecurityIconAlign.Top:
					Location = new Point(bounds.Left, bounds.Top - Height - 2);
					break;
				case mmSecurityIconAlign.Bottom:
					Location = new Point(bounds.Left, bounds.Bottom + 2);
					break;
				default:
					Location = new Point(bounds.Right + 2, bounds.Top);
					break;
			}
		}

		protected virtual void mmPictureBox_Click(object sender, EventArgs e)
		{
			mmUISecurityStrategy.DisplaySecuritySetupForm(SecureControl);
		}
	}
}
