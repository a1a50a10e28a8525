using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
}
