using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;


namespace MiraLix.MM.Main.Windows.Forms
{
}
