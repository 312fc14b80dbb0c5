/*
 * Reads a screen script and every file it names on SScript: lines into a tree view, with one node
 * per reference, and records each reference's file and X/Y offset in a list that parallels the
 * nodes. ReadScreenScript clears and rebuilds both by recursing through ReadSubScripts, and
 * ParseString splits each line into comma-separated key fields. Double-clicking a node opens the
 * offset dialog, and SetSubScriptOffset rewrites the matching line in the parent's file and then
 * rereads everything, so any TreeNode held before that call is no longer in the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace KMotionCNCScreenEditor
{
    public partial class KMotionCNCScreenEditor : Form
    {
        public Utility Utility = new Utility();
        /// <summary>
        /// One entry per SScript: reference, in depth-first read order; a file referenced twice
        /// gets two entries, and the root node gets none.
        /// </summary>
        public List<SubScriptXY> SubScriptsOffsets = new List<SubScriptXY>();
        // Set before a rebuild to show the whole tree once it is read again.
        public bool DoExpandAll;

        public KMotionCNCScreenEditor()
        {
            InitializeComponent();
        }

        public void ReadScreenScript(string file, bool ShowErrors)
        {
            Utility.ScreenFile = file;
            // The list and the tree are cleared together so every entry's Node belongs to the
            // current tree.
            SubScriptsOffsets.Clear();
            ScreenTree.Nodes.Clear();
            TreeNode Root = ScreenTree.Nodes.Add(file);
            ReadSubScripts(file, Root, ShowErrors);
            Root.Expand();
            if (DoExpandAll)
                ScreenTree.ExpandAll();
            // Reset here so only the next read after the flag is set expands everything.
            DoExpandAll = false;
        }

        // one child node per SScript: line of the file, with that subscript's own subscripts under it
        void ReadSubScripts(string file, TreeNode Parent, bool ShowErrors)
        {
            foreach (string l in ReadAllLinesSafe(file))
            {
                string line = l, Name = "", X = "0", Y = "0";
                // Skips lines that do not start with SScript: and lines with an empty name; for
                // "SScript:a.scr,X:10,Y:5" Name becomes "a.scr" and line is left as "X:10,Y:5".
                if (line.IndexOf("SScript:") != 0 || ParseString(ref line, "SScript:", ref Name, ShowErrors) != 0)
                    continue;
                // the offsets are optional, 0 when absent
                ParseString(ref line, "X:", ref X, false);
                ParseString(ref line, "Y:", ref Y, false);
                SubScriptXY xy = new SubScriptXY();
                // The top screen file, not this subscript's own file, is passed as the reference
                // path for Name.
                xy.File = Utility.AddPathIfUnspecified(Name, Utility.ScreenFile);
                // A non-numeric offset leaves 0, since a failed TryParse sets its out value to 0.
                int.TryParse(X, out xy.X);
                int.TryParse(Y, out xy.Y);
                xy.Node = Parent.Nodes.Add(Name);
                SubScriptsOffsets.Add(xy);
                // Depth-first recursion; a child file that cannot be read yields no lines and so
                // becomes a leaf node.
                ReadSubScripts(xy.File, xy.Node, ShowErrors);
            }
        }

        /// <summary>
        /// Any read failure, such as a missing file, gives an empty list instead of an exception.
        /// </summary>
        public List<string> ReadAllLinesSafe(string path)
        {
            try
            {
                return new List<string>(File.ReadAllLines(path));
            }
            catch (Exception)
            {
                return new List<string>();
            }
        }

        // value gets the text after key up to the next comma, line keeps what follows that comma
        public int ParseString(ref string line, string key, ref string value, bool ShowErrors)
        {
            int end = line.IndexOf(',');
            if (end < 0)
                end = line.Length;
            // Fails when key is not at the very start or the value before the comma is empty, as
            // with "SScript:" or "SScript:,X:1"; on failure line and value are left unchanged and
            // 1 is returned.
            if (line.IndexOf(key) != 0 || end <= key.Length)
            {
                if (ShowErrors)
                    MessageBox.Show("Invalid " + key + " in line\r\r" + line, "KMotionCNC Screen Editor");
                return 1;
            }
            value = line.Substring(key.Length, end - key.Length);
            // With no comma left, as with "Y:5", value becomes "5" and line becomes empty.
            line = end < line.Length ? line.Substring(end + 1) : "";
            return 0;
        }

        public int FindSubScriptByNode(TreeNode node)
        {
            return SubScriptsOffsets.FindIndex(xy => xy.Node == node);
        }

        private void ScreenTree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ScreenTree.SelectedNode = e.Node;
            EnterOffset Dlg = new EnterOffset();
            Dlg.Form = this;
            // The root node has no entry (-1); the dialog still opens, but its result is not
            // applied.
            int idx = FindSubScriptByNode(e.Node);
            if (idx >= 0)
            {
                Dlg.SubOffX.Text = SubScriptsOffsets[idx].X.ToString();
                Dlg.SubOffY.Text = SubScriptsOffsets[idx].Y.ToString();
            }
            if (Dlg.ShowDialog() == DialogResult.OK && idx >= 0)
                SetSubScriptOffset(idx, int.Parse(Dlg.SubOffX.Text), int.Parse(Dlg.SubOffY.Text));
        }

        // rewrite the SScript: line the node was read from in its parent's file, then read the tree again
        public void SetSubScriptOffset(int idx, int X, int Y)
        {
            SubScriptXY xy = SubScriptsOffsets[idx];
            // A top-level reference's parent is the root, which has no entry, so its line lives in
            // the screen file itself.
            int ParentIdx = FindSubScriptByNode(xy.Node.Parent);
            string ParentFile = ParentIdx < 0 ? Utility.ScreenFile : SubScriptsOffsets[ParentIdx].File;
            List<string> Lines = ReadAllLinesSafe(ParentFile);
            int n = 0;
            for (int i = 0; i < Lines.Count; i++)
            {
                string line = Lines[i], Name = "";
                // n counts SScript: lines in file order; since nodes were added in that same
                // order, the Node.Index-th such line is this node's line.
                if (ParseString(ref line, "SScript:", ref Name, false) == 0 && n++ == xy.Node.Index)
                {
                    // The line is rebuilt from the name alone, and the offsets are appended only
                    // when either is nonzero.
                    Lines[i] = "SScript:" + Name;
                    if (X != 0 || Y != 0)
                        Lines[i] += $",X:{X},Y:{Y}";
                    break;
                }
            }
            File.WriteAllLines(ParentFile, Lines);
            // The full reread refreshes both the list and the tree and replaces every node.
            ReadScreenScript(Utility.ScreenFile, true);
        }
    }

    /// <summary>
    /// Node ties an entry to its tree node; FindSubScriptByNode matches on that reference.
    /// </summary>
    public class SubScriptXY
    {
        public string File;
        public int X;
        public int Y;
        public TreeNode Node;
    }
}
