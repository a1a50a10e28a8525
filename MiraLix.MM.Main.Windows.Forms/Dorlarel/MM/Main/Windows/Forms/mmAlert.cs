using System.Windows.Forms;

using MiraLix.MM.Main;

namespace Dorlarel.MM.Main.Windows.Forms
{
}
