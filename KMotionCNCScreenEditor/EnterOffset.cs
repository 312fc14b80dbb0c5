/*
 * A dialog that acts on the node selected in the editor's screen tree: it either checks an X/Y
 * offset pair or restructures the script files behind the tree. Each node handler takes the
 * selected node from Form.ScreenTree, finds its file through Form.SubScriptsOffsets, and rewrites
 * the "SScript:" reference lines on disk. It then has Form reread the screen script from
 * Form.Utility.ScreenFile and closes with DialogResult.Cancel. References are matched by paths
 * simplified relative to the screen file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace KMotionCNCScreenEditor
{
    public partial class EnterOffset : Form
    {
        /// <summary>
        /// The owning editor. The node-editing handlers use its tree, offset list and path
        /// utilities, so it must be assigned before those buttons are used.
        /// </summary>
        public KMotionCNCScreenEditor Form;

        public EnterOffset()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Both fields are parsed before either is checked, so an invalid X is reported first.
        /// DialogResult is set only when both parse. The Set button has no DialogResult of its own,
        /// so bad input leaves the dialog open. After OK, the caller reads the public SubOffX and
        /// SubOffY boxes.
        /// </summary>
        private void EnterOffsetSet_Click(object sender , EventArgs e)
        {
            // Validate
            int Xoffset;
            bool X= int.TryParse(SubOffX.Text, out Xoffset);
            int Yoffset;
            bool Y= int.TryParse(SubOffY.Text, out Yoffset);
            if (!X)
            {
                MessageBox.Show("Invalid X Offset", "KMotionCNC Screen Editor");
                return;
            }

            if (!Y)
            {
                MessageBox.Show("Invalid Y Offset", "KMotionCNC Screen Editor");
                return;
            }
            DialogResult = DialogResult.OK;


        }
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel and makes it the form's
        /// CancelButton, so pressing Escape ends the dialog the same way.
        /// </summary>
        private void EnterOffsetCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Moves the selected node one level down by wrapping it in a new parent script file. The
        /// parent's file has its reference to the moved file replaced by one to the new file. The
        /// new file holds a single reference to the moved file, which carries that subscript's
        /// offsets.
        /// </summary>
        private void MoveDown_Click(object sender, EventArgs e)
        {
            TreeNode newParent = new TreeNode();
            TreeNode movedNode = Form.ScreenTree.SelectedNode;
            TreeNode movedNodeParent = movedNode.Parent;
            // The screen file node has no parent to move down from.
            if (movedNodeParent == null)
                return;
            // An existing file is not overwritten by the new parent.
            string NewParentFile = Form.Utility.AddPathIfUnspecified(ParentNameTextBox.Text, Form.Utility.ScreenFile);
            if (System.IO.File.Exists(NewParentFile))
            {
                MessageBox.Show("File \r\r" + NewParentFile + "\r\rAlready Exists", "KMotionCNC Screen Editor");
                return;
            }
            // move down the hierarchy and insert a new parent

            for (int i = 0; i < movedNodeParent.Nodes.Count; i++)
            {
                if (movedNodeParent.Nodes[i] == movedNode)
                {
                    // new parent for movedNode file

                    newParent.Text = ParentNameTextBox.Text;
                    // insert it above the moveNode

                    movedNodeParent.Nodes.RemoveAt(i);
                    // delete it from the list

                    newParent.Nodes.Add(movedNode);
                    // Add appends, so newParent goes to the end of the parent's children, not into
                    // the moved node's old slot.
                    movedNodeParent.Nodes.Add(newParent);

                    Form.DoExpandAll = true;

                    // find subscript offsets that are referencing it

                    int idx = Form.FindSubScriptByNode(movedNode);
                    // xy supplies the moved file's name and its X/Y offsets, which travel into the
                    // new parent file.
                    SubScriptXY xy = Form.SubScriptsOffsets[idx];
                    string File = xy.File;

                    // could it be the screen script instead
                    idx = Form.FindSubScriptByNode(movedNodeParent);
                    string ParentFile;
                    // A parent that is not found in the offset list is taken to be the screen file
                    // itself.
                    if (idx < 0)
                        ParentFile =  Form.Utility.ScreenFile;
                    else
                        ParentFile = Form.Utility.AddPathIfUnspecified(Form.SubScriptsOffsets[idx].File, Form.Utility.ScreenFile);

                    //find node that references Movednode in the Parent
                    // Replace it with a reference to the new node
                    var parentFileLines =Form.ReadAllLinesSafe(ParentFile);
                    var newFileLines = new List<string>();
                    for (idx = 0; idx < parentFileLines.Count; idx++)
                    {
                        string line = parentFileLines[idx];
                        if(line.IndexOf("SScript:")==0)
                        {
                            string str="";
                            // If ParseString rejects a line, the handler ends before any file is
                            // written.
                            if (Form.ParseString(ref line, "SScript:", ref str,false) != 0)
                                return;
                            string parentRelativeFilePath = Form.Utility.SimplifySubScriptPath(File, Form.Utility.ScreenFile);
                            if (str == parentRelativeFilePath)
                            {
                                string newParentText = Form.Utility.SimplifySubScriptPath(newParent.Text, Form.Utility.ScreenFile);
                                // Only the first matching reference is replaced. It is written
                                // without offsets because those now live in the new parent file.
                                parentFileLines[idx] = "SScript:" + newParentText;
                                break;
                            }
                        }

                    }

                    // save the modified parent file
                    string movedRelativeFilePath = Form.Utility.SimplifySubScriptPath(File, Form.Utility.ScreenFile);
                    string refLine = "SScript:" + movedRelativeFilePath;
                    // Offsets are appended only when one is nonzero. For example, X 10 and Y 0
                    // give "SScript:" plus the simplified path plus ",X:10,Y:0". Zero for both
                    // gives the bare reference.
                    if (xy.X != 0 || xy.Y != 0)
                        refLine += $",X:{xy.X},Y:{xy.Y}";

                    newFileLines.Add(refLine);

                    // The parent file is saved before the new file is created, and both are on
                    // disk before the script is reread.
                    System.IO.File.WriteAllLines(ParentFile, parentFileLines);

                    // create the new file with a reference to moved file and subscript offsets
                    System.IO.File.WriteAllLines(NewParentFile, newFileLines);

                    // Rereading the screen script picks up the files just written. DoExpandAll was
                    // set above for that reload.
                    Form.ReadScreenScript(Form.Utility.ScreenFile, true);

                    // must have changed the file
                    DialogResult = DialogResult.Cancel;
                    Close();

                    return;
                }
            }

        }

        /// <summary>
        /// Deletes the selected subscript's file only when it has no lines. It then removes every
        /// "SScript:" reference to it from the screen file and from each subscript file. A node
        /// missing from the offset list, such as the screen file node, is ignored.
        /// </summary>
        private void DeleteEmptyNode_Click(object sender, EventArgs e)
        {
            TreeNode SelectedNode = Form.ScreenTree.SelectedNode;

            // find subscript offsets that are referencing it
            int idx = Form.FindSubScriptByNode(SelectedNode);
            if (idx < 0)
                return;
            string Path= Form.Utility.AddPathIfUnspecified(Form.SubScriptsOffsets[idx].File, Form.Utility.ScreenFile);

            if (Form.ReadAllLinesSafe(Path).Count != 0)
            {
                MessageBox.Show("File Not Empty", "KMotionCNC Screen Editor");
                return;
            }

            // The file is deleted before its references are removed. RemoveAnyReferences receives
            // this full path and skips any processed file that matches it.
            File.Delete(Path);

            RemoveAnyReferences(Form.Utility.ScreenFile, Path);
            foreach (var x in Form.SubScriptsOffsets)
                RemoveAnyReferences(x.File, Path);
      
            Form.ReadScreenScript(Form.Utility.ScreenFile, true);

            // must have changed the file
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // the FileToProcess may contain references SubScripts that don't exist any more
        // remove any references

        void RemoveAnyReferences(string FileToProcess,string FileNode )
        {
            string FileToProcessFullPath = Form.Utility.AddPathIfUnspecified(FileToProcess, Form.Utility.ScreenFile);
            string FileNodeRelativePath = Form.Utility.SimplifySubScriptPath(FileNode, Form.Utility.ScreenFile);

            // FileNode arrives as a full path, so this skips the very file whose references are
            // being removed.
            if (FileNode == FileToProcessFullPath)
                return;

            //find node that references SelectedNode in the Parent
            var fl = Form.ReadAllLinesSafe(FileToProcessFullPath);
            for (int idx = 0; idx < fl.Count; idx++)
            {
                string line = fl[idx];
                if (line.IndexOf("SScript:") == 0)
                {
                    string str="";
                    if (Form.ParseString(ref line, "SScript:", ref str,false) != 0)
                        return;
                    if (str == FileNodeRelativePath)
                    {
                        // remove the line
                        fl.RemoveAt(idx);
                        // Stepping back makes the line that slid into this index get checked too:
                        // matches at 3 and 4 are both removed. The file is rewritten after each
                        // removal, so a later ParseString failure still leaves earlier removals
                        // saved.
                        idx--;
                        File.WriteAllLines(FileToProcessFullPath, fl);
                    }
                } 
            }
        }

        /// <summary>
        /// Copies the selected node's file to a new name and points every reference in the screen
        /// file and subscript files at the copy. The copy takes the original's place in the
        /// hierarchy, and the original file stays on disk. The screen file node is recognised by
        /// its text equalling the screen file name.
        /// </summary>
        private void CopyRename_Click(object sender, EventArgs e)
        {
            TreeNode SelectedNode = Form.ScreenTree.SelectedNode;
            string OldFile, NewFile;

            if (SelectedNode.Text == Form.Utility.ScreenFile)
                OldFile= SelectedNode.Text;

            else
            {
                // find subscript offsets that are referencing it
                int idx = Form.FindSubScriptByNode(SelectedNode);
                if (idx < 0)
                {
                    MessageBox.Show("Source File Invalid", "KMotionCNC Screen Editor");
                    return;
                }

                OldFile = Form.Utility.AddPathIfUnspecified( Form.SubScriptsOffsets[idx].File, Form.Utility.ScreenFile);
            }
            NewFile =Form.Utility.AddPathIfUnspecified(NewNodeTextBox.Text, Form.Utility.ScreenFile);
            // A copy onto its own name would delete the file first; there is nothing to do.
            if (NewFile == OldFile)
                return;
            // File.Copy below is called without overwrite, so an existing target is deleted first,
            // and only after the user answers Yes.
            if (File.Exists(NewFile) )
                if(MessageBox.Show("File \r\r"+ NewFile+ "\r\rAlready Exists\r\rOverwrite it?", "KMotionCNC Screen Editor",MessageBoxButtons.YesNo)==DialogResult.Yes )
                    File.Delete(NewFile);
                else
                    return;

            File.Copy(OldFile, NewFile);

            //find node that references SelectedNode in the Parent

            ModifyAnyReferences(Form.Utility.ScreenFile, OldFile, NewFile);
            // Each subscript file is rewritten through ModifyAnyReferences, which keeps any
            // offsets on the changed line.
            foreach (var x in Form.SubScriptsOffsets)
                ModifyAnyReferences(x.File, OldFile, NewFile);

            Form.ReadScreenScript(Form.Utility.ScreenFile, true);

            // must have changed the file
            DialogResult = DialogResult.Cancel;
            Close();
        }

        // the FileToProcess may contain references to FileNode, change to NewName
        void ModifyAnyReferences(string FileToProcess, string FileNode, string NewName)
        {
            string FileToProcessFullPath = Form.Utility.AddPathIfUnspecified(FileToProcess, Form.Utility.ScreenFile);
            string FileNodeRelativePath = Form.Utility.SimplifySubScriptPath(FileNode, Form.Utility.ScreenFile);
            string NewNameRelativePath = Form.Utility.SimplifySubScriptPath(NewName, Form.Utility.ScreenFile);

            // The file being renamed is not scanned for references to itself.
            if (FileNode != FileToProcessFullPath)
            {
                //find node that references SelectedNode in the Parent
                var fl = Form.ReadAllLinesSafe(FileToProcessFullPath);
                for (int idx = 0; idx < fl.Count; idx++)
                {
                    string line = fl[idx];
                    if (line.IndexOf("SScript:") == 0)
                    {
                        string str = "";
                        if (Form.ParseString(ref line, "SScript:", ref str, false) != 0)
                            return;
                        if (str == FileNodeRelativePath)
                        {

                            string offsets = "";
                            // Offsets are kept by taking everything from the first "X:" to the end
                            // of the line. For example, a line ending ",X:5,Y:7" becomes the new
                            // name plus ",X:5,Y:7". A line without "X:" gets no offsets.
                            int t = line.IndexOf("X:");
                            if (t >= 0)
                                offsets = "," + line.Substring(t, line.Length - t);
                            // modify the line
                            fl[idx] = "SScript:"+NewNameRelativePath + offsets;
                            // The file is saved after each changed line, so changes made before a
                            // ParseString failure remain on disk.
                            File.WriteAllLines(FileToProcessFullPath, fl);
                        }
                    }
                }
            }
        }
    }
}
