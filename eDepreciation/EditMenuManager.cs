using System;
using System.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Fills the main window's Edit menu (Undo, Cut, Copy, Paste, Delete, Select All) and carries
    /// each command out on the text box that has the focus in the active window. The items are
    /// enabled each time the menu opens, by what that text box allows. The shortcuts are only shown;
    /// the text boxes handle the keys themselves.
    /// </summary>
    public class EditMenuManager
    {
        private ToolStripMenuItem mnuUndo;
        private ToolStripMenuItem mnuCut;
        private ToolStripMenuItem mnuCopy;
        private ToolStripMenuItem mnuPaste;
        private ToolStripMenuItem mnuDelete;
        private ToolStripMenuItem mnuSelectAll;
        private ToolStripMenuItem mnuEdit;

        public void ConnectMenus(ToolStripMenuItem editMenu)
        {
            mnuEdit = editMenu;
            mnuUndo = AddItem(editMenu, "&Undo", "Ctrl+Z");
            editMenu.DropDownItems.Add(new ToolStripSeparator());
            mnuCut = AddItem(editMenu, "Cu&t", "Ctrl+X");
            mnuCopy = AddItem(editMenu, "&Copy", "Ctrl+C");
            mnuPaste = AddItem(editMenu, "&Paste", "Ctrl+V");
            mnuDelete = AddItem(editMenu, "&Delete", "Del");
            editMenu.DropDownItems.Add(new ToolStripSeparator());
            mnuSelectAll = AddItem(editMenu, "Select &All", "Ctrl+A");
            editMenu.DropDownOpening += new EventHandler(this.EditMenu_DropDownOpening);
        }

        private ToolStripMenuItem AddItem(ToolStripMenuItem editMenu, string text, string shortcut)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.ShortcutKeyDisplayString = shortcut;
            item.Click += new EventHandler(this.EditItem_Click);
            editMenu.DropDownItems.Add(item);
            return item;
        }

        /// <summary>
        /// The text box with the focus: the active control of the active child of the window that
        /// holds the menu (or of that window when it has no child), followed down through
        /// containers.
        /// </summary>
        private TextBoxBase GetActiveTextBox()
        {
            Form oForm = mnuEdit.Owner == null ? null : mnuEdit.Owner.FindForm();
            if (oForm != null && oForm.ActiveMdiChild != null)
            {
                oForm = oForm.ActiveMdiChild;
            }
            Control oControl = oForm;
            while (oControl is ContainerControl)
            {
                oControl = ((ContainerControl)oControl).ActiveControl;
            }
            return oControl as TextBoxBase;
        }

        private void EditMenu_DropDownOpening(object sender, EventArgs e)
        {
            TextBoxBase oText = GetActiveTextBox();
            bool bText = oText != null;
            bool bEdit = bText && !oText.ReadOnly;
            bool bSelected = bText && oText.SelectionLength > 0;
            mnuUndo.Enabled = bEdit && oText.CanUndo;
            mnuCut.Enabled = bEdit && bSelected;
            mnuCopy.Enabled = bSelected;
            mnuPaste.Enabled = bEdit && Clipboard.ContainsText();
            mnuDelete.Enabled = bEdit && bSelected;
            mnuSelectAll.Enabled = bText && oText.TextLength > 0;
        }

        private void EditItem_Click(object sender, EventArgs e)
        {
            TextBoxBase oText = GetActiveTextBox();
            if (oText == null)
            {
                return;
            }
            if (sender == mnuUndo) oText.Undo();
            else if (sender == mnuCut) oText.Cut();
            else if (sender == mnuCopy) oText.Copy();
            else if (sender == mnuPaste) oText.Paste();
            else if (sender == mnuDelete) oText.SelectedText = "";
            else if (sender == mnuSelectAll) oText.SelectAll();
        }
    }
}
