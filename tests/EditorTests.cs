/*
 * xUnit tests that build a small chain of screen files in a fresh temporary directory, load them
 * into a real editor form, and check both the resulting tree and the file contents after each
 * edit. The dialog handlers are private, so Click invokes them by reflection with a null sender.
 * Each edit rereads the screen script and replaces every tree node, so the tests always look nodes
 * up again by index path through Node instead of keeping earlier references.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace KMotionCNCScreenEditor.Tests
{
    public class EditorTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps each test instance's files apart, and Dispose
        /// removes the whole directory.
        /// </summary>
        readonly string Dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly KMotionCNCScreenEditor Editor = new KMotionCNCScreenEditor();

        // Screen.scr -> a.scr (offsets) -> c.scr (missing), and an empty b.scr referenced twice
        public EditorTests()
        {
            Directory.CreateDirectory(Dir);
            Write("Screen.scr", "Title:Main", "SScript:a.scr,X:10,Y:5", "SScript:b.scr");
            Write("a.scr", "Button:Go", "SScript:c.scr,X:1,Y:2", "SScript:b.scr");
            Write("b.scr");
            // ShowErrors is on, but every SScript: line here has a name, and the X: and Y: fields
            // are parsed with errors off, so no message box is raised.
            Editor.ReadScreenScript(PathOf("Screen.scr"), true);
        }

        public void Dispose()
        {
            Editor.Dispose();
            Directory.Delete(Dir, true);
        }

        string PathOf(string name) => Path.Combine(Dir, name);
        void Write(string name, params string[] lines) => File.WriteAllLines(PathOf(name), lines);
        string[] Read(string name) => File.ReadAllLines(PathOf(name));

        /// <summary>
        /// An empty path gives the root node; Node(0, 0) is the first child of the first child,
        /// which here is c.scr.
        /// </summary>
        TreeNode Node(params int[] path)
        {
            TreeNode node = Editor.ScreenTree.Nodes[0];
            foreach (int i in path)
                node = node.Nodes[i];
            return node;
        }

        /// <summary>
        /// Selects the node and links the dialog to the editor through Form, as the double-click
        /// handler does before showing the dialog.
        /// </summary>
        EnterOffset Dialog(TreeNode selected)
        {
            Editor.ScreenTree.SelectedNode = selected;
            EnterOffset dlg = new EnterOffset();
            dlg.Form = Editor;
            return dlg;
        }

        /// <summary>
        /// Invokes the named private instance handler with a null sender and empty EventArgs.
        /// </summary>
        static void Click(EnterOffset dlg, string handler) =>
            typeof(EnterOffset).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(dlg, new object[] { null, EventArgs.Empty });

        [Fact]
        public void ReadsNestedSubScriptsWithOffsets()
        {
            TreeNode root = Node();
            Assert.Equal(PathOf("Screen.scr"), root.Text);
            Assert.Equal(new[] { "a.scr", "b.scr" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
            Assert.Equal("c.scr", Node(0, 0).Text);
            // c.scr does not exist, yet it still gets a node, and that node has no children.
            Assert.Empty(Node(0, 0).Nodes);
            // a, c and b under a, and b under the root: the twice-referenced b.scr counts twice.
            Assert.Equal(4, Editor.SubScriptsOffsets.Count);
            // The root node has no entry.
            Assert.Equal(-1, Editor.FindSubScriptByNode(root));

            SubScriptXY a = Editor.SubScriptsOffsets[Editor.FindSubScriptByNode(Node(0))];
            SubScriptXY b = Editor.SubScriptsOffsets[Editor.FindSubScriptByNode(Node(1))];
            Assert.Equal(new object[] { PathOf("a.scr"), 10, 5 }, new object[] { a.File, a.X, a.Y });
            // b's line has no offsets, so both default to 0.
            Assert.Equal(new object[] { PathOf("b.scr"), 0, 0 }, new object[] { b.File, b.X, b.Y });
        }

        [Fact]
        public void MoveDownInsertsNewParentFileKeepingOffsets()
        {
            // the screen file node has no parent: nothing is written
            Click(Dialog(Node()), "MoveDown_Click");
            Assert.False(File.Exists(PathOf("New.scr")));

            EnterOffset dlg = Dialog(Node(0));
            dlg.ParentNameTextBox.Text = "New.scr";
            Click(dlg, "MoveDown_Click");

            // The new file takes a's place in Screen.scr and holds a's original line with its
            // offsets, so a now sits one level deeper.
            Assert.Equal(new[] { "Title:Main", "SScript:New.scr", "SScript:b.scr" }, Read("Screen.scr"));
            Assert.Equal(new[] { "SScript:a.scr,X:10,Y:5" }, Read("New.scr"));
            Assert.Equal("a.scr", Node(0, 0).Text);
            // After the rebuild the moved node is shown expanded, and DoExpandAll has been reset.
            Assert.True(Node(0, 0).IsExpanded);
            Assert.False(Editor.DoExpandAll);
        }

        [Fact]
        public void DeleteEmptyNodeRemovesFileAndEveryReference()
        {
            Click(Dialog(Node(1)), "DeleteEmptyNode_Click");

            // Both references to the empty file are removed, the one in Screen.scr and the one in
            // a.scr.
            Assert.False(File.Exists(PathOf("b.scr")));
            Assert.Equal(new[] { "Title:Main", "SScript:a.scr,X:10,Y:5" }, Read("Screen.scr"));
            Assert.Equal(new[] { "Button:Go", "SScript:c.scr,X:1,Y:2" }, Read("a.scr"));
            Assert.Single(Node().Nodes);
        }

        [Fact]
        public void CopyRenameCopiesFileAndSwitchesReferences()
        {
            // a copy onto the node's own name changes nothing
            EnterOffset own = Dialog(Node(0, 0));
            own.NewNodeTextBox.Text = "c.scr";
            Click(own, "CopyRename_Click");
            Assert.Equal(new[] { "Button:Go", "SScript:c.scr,X:1,Y:2", "SScript:b.scr" }, Read("a.scr"));

            EnterOffset dlg = Dialog(Node(0));
            dlg.NewNodeTextBox.Text = "Copy.scr";
            Click(dlg, "CopyRename_Click");

            // The copy has the same lines as a.scr, and only the name on the reference changes
            // while the offsets stay.
            Assert.Equal(Read("a.scr"), Read("Copy.scr"));
            Assert.Equal(new[] { "Title:Main", "SScript:Copy.scr,X:10,Y:5", "SScript:b.scr" }, Read("Screen.scr"));
            Assert.Equal("Copy.scr", Node(0).Text);
        }

        [Fact]
        public void SetOffsetRewritesTheNodesLineInItsParentFile()
        {
            EnterOffset dlg = Dialog(Node(0, 0));
            dlg.SubOffX.Text = "10";
            dlg.SubOffY.Text = "-5";
            Click(dlg, "EnterOffsetSet_Click");
            Assert.Equal(DialogResult.OK, dlg.DialogResult);

            // The test performs the write itself, as the double-click handler does after an OK
            // result.
            Editor.SetSubScriptOffset(Editor.FindSubScriptByNode(Node(0, 0)), int.Parse(dlg.SubOffX.Text), int.Parse(dlg.SubOffY.Text));
            Assert.Equal(new[] { "Button:Go", "SScript:c.scr,X:10,Y:-5", "SScript:b.scr" }, Read("a.scr"));
            // Looked up again because the rewrite rebuilt the tree.
            SubScriptXY c = Editor.SubScriptsOffsets[Editor.FindSubScriptByNode(Node(0, 0))];
            Assert.Equal(new[] { 10, -5 }, new[] { c.X, c.Y });

            // zero offsets leave no suffix
            Editor.SetSubScriptOffset(Editor.FindSubScriptByNode(Node(0)), 0, 0);
            // Node(0) sits directly under the root, so its line is rewritten in Screen.scr rather
            // than in a subscript file.
            Assert.Equal(new[] { "Title:Main", "SScript:a.scr", "SScript:b.scr" }, Read("Screen.scr"));
        }
    }
}
