using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Diagnostics;

namespace MiraLix.MM.Main.Windows.Forms
{
}
