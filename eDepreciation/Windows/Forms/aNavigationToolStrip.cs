/*
 * Declares a subclass of mmNavigationToolStrip that adds no members of its own.
 */
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
    public class aNavigationToolStrip: mmNavigationToolStrip
    {
    }
}
