using System.Windows.Forms;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
}
