using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
}
