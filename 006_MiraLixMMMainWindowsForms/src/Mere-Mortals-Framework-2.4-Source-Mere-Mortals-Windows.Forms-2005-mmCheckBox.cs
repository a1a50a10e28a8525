using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
}
