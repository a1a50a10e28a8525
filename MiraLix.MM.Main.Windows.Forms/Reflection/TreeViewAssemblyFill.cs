using System;
using System.Collections;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Reflection;

namespace MiraLix.MM.Main.Windows.Forms.Reflection
{
    /// <summary>Class to fill in treeview describing data structures of a loaded assembly</summary>
    public class TreeViewAssemblyFill
    {
        /// <summary>Fills in a tree view detailing the contents of an assembly</summary>
        public string Fill(System.Windows.Forms.TreeView treeView, string assembly)
        {
            int[] intTotalRowCount;
            Cursor.Current = Cursors.WaitCursor;
            string[,] types;
            string s;
            int thisNodeIndex;
            MiraLix.MM.Main.Reflection.mmAssemblyReader asmReader =
                new MiraLix.MM.Main.Reflection.mmAssemblyReader();

            // Splitting on "." turns a namespace like "A.B.C" into path segments "A", "B" and "C".
            char[] splitchar = {char.Parse(".")};
            //Dotted path names and the tree nodes
            // associated with them
            ArrayList pathNames = new ArrayList();
            // pathNames2 holds the tree node for the entry at the same index in pathNames; both
            // lists must always grow together.
            ArrayList pathNames2 = new ArrayList();
            //Tree nodes used while building the tree
            System.Windows.Forms.TreeNode parentNode, newNode, matchingNode;
            string statusText = "";

            treeView.Nodes.Clear();
            matchingNode = treeView.Nodes.Add("Logical View");
            // intTotalRowCount holds the class, interface and enum totals in that order, as used
            // for the status text.
            types = (string[,])asmReader.GetTypes(assembly, out intTotalRowCount);
            statusText = intTotalRowCount[0] + " classes, "
                + intTotalRowCount[1] + " interfaces, "
                + intTotalRowCount[2] + " enums";
            // First loop through to build parent node entries
            for (int i = 0; i < types.GetLength(0); i++)
            {
                // Types with no namespace in column 2 are skipped here, and the second loop finds
                // no parent for them, so they never appear in the tree.
                if (types[i, 2] == null) continue;
                // A namespace already added as a full path needs no more work, since all of its
                // prefixes were added with it.
                if (pathNames.IndexOf(types[i, 2]) != -1) continue;
                parentNode = matchingNode;
                string[] path = types[i, 2].Split(splitchar);
                string pathToNode = "";
                // There were some dotted notation entries,
                // build child Node
                for (int j = 0; j < path.Length; j++)
                {
                    if (pathToNode == "")
                    {
                        pathToNode = pathToNode + path[j];
                    }
                    else
                    {
                        pathToNode = pathToNode + "." + path[j];
                    }
                    // For "A.B.C" the prefixes "A", "A.B" and "A.B.C" are checked in turn, so
                    // every level becomes one node and shared prefixes are reused.
                    thisNodeIndex = pathNames.IndexOf(pathToNode);
                    if (thisNodeIndex == -1)
                    {
                        // No Entry Exists for this path thus
                        //  we must first add this child node
                        pathNames.Add(pathToNode);
                        newNode = parentNode.Nodes.Add(path[j]);
                        // Namespace nodes use image 0 normally and image 1 when selected; type
                        // nodes use a single image: 2 class, 3 interface, 4 enum.
                        newNode.ImageIndex = 0;
                        newNode.SelectedImageIndex = 1;
                        pathNames2.Add(newNode);
                        // Now set the parent node for future loops
                        parentNode = newNode;
                    }
                    else
                    {
                        // It already exists so switch the parent node
                        parentNode = (System.Windows.Forms.TreeNode)
                            pathNames2[pathNames.IndexOf(pathToNode)];
                    }
                }
            }
            // Now loop the arraylist and add the actual
            // leaf entry that matches the above child entry
            for (int i = 0; i < types.GetLength(0); i++)
            {
                s = types[i, 2];
                // Every non-null namespace gained a node in the first loop, so this lookup fails
                // only for types skipped there.
                thisNodeIndex = pathNames.IndexOf(s);
                if (thisNodeIndex != -1)
                {
                    parentNode = (System.Windows.Forms.TreeNode)pathNames2[thisNodeIndex];
                    newNode = parentNode.Nodes.Add(types[i, 1]);
                    newNode.Tag = types[i, 6];
                    // Column 6 is tested first, so a row flagged in both columns 6 and 5 is shown
                    // as an interface; the Tag set just above is always overwritten.
                    if (types[i, 6] == "True")
                    {
                        newNode.ImageIndex = 3;
                        newNode.SelectedImageIndex = 3;
                        newNode.Tag = "interface";
                    }
                    else if (types[i, 5] == "True")
                    {
                        newNode.ImageIndex = 4;
                        newNode.SelectedImageIndex = 4;
                        newNode.Tag = "enum";
                    }
                    else
                    {
                        newNode.ImageIndex = 2;
                        newNode.SelectedImageIndex = 2;
                        newNode.Tag = "class";
                    }
                }
            }
            Cursor.Current = Cursors.Default;
            return statusText;
        }
    }
}
