using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
}
