/*
 * Declares a localization event handler signature taking a sender and mmLocalizeEventArgs.
 */
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Managers;

namespace MiraLix.MM.Main.Windows.Forms
{
  public delegate void mmLocalizeDelegate(object sender, mmLocalizeEventArgs e);
}
