/*
 * A dialog that lists script entries from the index file named in the settings. The user can add,
 * edit, remove, open in Notepad, run and save them. The ListView is the only store of entries:
 * item text is the name, subitem 1 the description and subitem 2 the file path, and every handler
 * reads these by index. Running goes to the owning frame's RunScriptFile, and saving formats
 * values with its PrepareXMLString. Save is enabled while the list has items, and Run, Edit, Open
 * and Remove only while a row is selected. Saving points the ScriptsIndexFile setting at the new
 * file, so the next Load reads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.IO;
using CADKit.Scripting;

namespace OmniBOM.Scripting
{
    public class ScriptingDlg : System.Windows.Forms.Form
    {
        #region Construction

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblStat1;
        private System.Windows.Forms.ListView lvScriptList;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnRunFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnOpen;

        /// <summary>
        /// The owning frame, set by the constructor and used by RunSelected and btnSave_Click.
        /// </summary>
        public OmniBOMFrame pBOMFrame = null;
        /// <summary>
        /// Double-click action: 0 opens, 1 edits and 2 runs the selected entry. Load sets it from
        /// the settings, and any other value makes a double-click do nothing.
        /// </summary>
        public int nDoubleClickAction = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStat1 = new System.Windows.Forms.Label();
            this.lvScriptList = new System.Windows.Forms.ListView();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnRunFile = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblStat1
            // 
            this.lblStat1.AutoSize = true;
            this.lblStat1.Location = new System.Drawing.Point(5, 5);
            this.lblStat1.Name = "lblStat1";
            this.lblStat1.Size = new System.Drawing.Size(58, 13);
            this.lblStat1.TabIndex = 0;
            this.lblStat1.Text = "Script Files";
            // 
            // lvScriptList
            // 
            this.lvScriptList.FullRowSelect = true;
            this.lvScriptList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvScriptList.HideSelection = false;
            this.lvScriptList.Location = new System.Drawing.Point(8, 22);
            this.lvScriptList.MultiSelect = false;
            this.lvScriptList.Name = "lvScriptList";
            this.lvScriptList.Size = new System.Drawing.Size(364, 180);
            this.lvScriptList.TabIndex = 1;
            this.lvScriptList.UseCompatibleStateImageBehavior = false;
            this.lvScriptList.View = System.Windows.Forms.View.Details;
            this.lvScriptList.SelectedIndexChanged += new System.EventHandler(this.OnSelectedFileChanged);
            this.lvScriptList.DoubleClick += new System.EventHandler(this.OnDoubleClickScriptsList);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(378, 22);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 2;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnRunFile
            // 
            this.btnRunFile.Location = new System.Drawing.Point(378, 46);
            this.btnRunFile.Name = "btnRunFile";
            this.btnRunFile.Size = new System.Drawing.Size(75, 23);
            this.btnRunFile.TabIndex = 3;
            this.btnRunFile.Text = "Add";
            this.btnRunFile.UseVisualStyleBackColor = true;
            this.btnRunFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(-1, 208);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(472, 2);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(378, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(378, 142);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(378, 70);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEditFile_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(378, 118);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemoveFile_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(378, 94);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // ScriptingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 245);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnRunFile);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.lvScriptList);
            this.Controls.Add(this.lblStat1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scripting";
            this.Load += new System.EventHandler(this.ScriptingDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public ScriptingDlg(OmniBOMFrame pRent)
        {
            this.pBOMFrame = pRent;
            InitializeComponent();
        }

        #endregion

        #region ScriptFile Loading/Saving

        private void ScriptingDlg_Load(object sender, EventArgs e)
        {
            // Columns are added here, not in the designer, and their order fixes the subitem
            // indexes 1 and 2 used throughout.
            lvScriptList.Columns.Add("Name");
            lvScriptList.Columns.Add("Description");
            lvScriptList.Columns.Add("File");

            ArrayList alScriptNames = new ArrayList();
            ArrayList alScriptDesc = new ArrayList();
            ArrayList alScriptFiles = new ArrayList();

            string str = (string)global::OmniBOM.Properties.Settings.Default["ScriptsIndexFile"];
            // An empty path skips reading, and the list starts empty.
            if (str.Length > 0)
            {
                LoadScriptsXMLFile(str, ref alScriptNames, ref alScriptDesc, ref alScriptFiles);
            }

            // Relies on the three lists having equal length, which LoadScriptsXMLFile keeps by
            // adding all three values for each matching element.
            for (int i = 0; i < alScriptNames.Count; i++)
            {
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = alScriptNames[i].ToString();
                lvItem.SubItems.Add(alScriptDesc[i].ToString());
                lvItem.SubItems.Add(alScriptFiles[i].ToString());
                lvScriptList.Items.Add(lvItem);
            }

            btnSave.Enabled = false;
            if (lvScriptList.Items.Count > 0)
            {
                btnSave.Enabled = true;
            }

            #region DoubleClickAction
            // "1" selects edit and "2" selects run. Null or any other text leaves the default 0,
            // which is open.
            str = (string)global::OmniBOM.Properties.Settings.Default["ScriptsIndexDoubleClick"];
            if (str == null)
                str = "0";
            if (str == "1")
                this.nDoubleClickAction = 1;
            if (str == "2")
                this.nDoubleClickAction = 2;

            #endregion
            // Run once at load so the selection buttons start disabled, since no row is selected
            // yet.
            this.SelectedFileChanged();
            lvScriptList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Appends the name, description and file attributes of every element at any depth whose
        /// name contains "scriptfile" in any case. A missing attribute becomes an empty string, so
        /// the three lists stay the same length. A missing or malformed file ends the reading, and
        /// the lists keep what was read before.
        /// </summary>
        private void LoadScriptsXMLFile(string strScriptIndexFile,
                        ref ArrayList alNames,
                        ref ArrayList alDesc,
                        ref ArrayList alFiles)
        {
            //Load scripts index file
            XmlTextReader reader = new XmlTextReader(strScriptIndexFile);
            try
            {
                reader.XmlResolver = null;
                reader.WhitespaceHandling = WhitespaceHandling.None;
                // MoveToContent stops on the root element, and the loop's first Read moves past
                // it. The root itself is therefore never tested, so a file whose root is a single
                // ScriptFile element yields no entries.
                reader.MoveToContent();

                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        // A substring test: "ScriptFile", "scriptfile" and "MyScriptFiles" all
                        // match.
                        if (reader.Name.ToLower().Contains("scriptfile"))
                        {
                            alNames.Add(GetXMLNodeAttribute(ref reader, "name", ""));
                            alDesc.Add(GetXMLNodeAttribute(ref reader, "description", ""));
                            alFiles.Add(GetXMLNodeAttribute(ref reader, "file", ""));
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on success and failure alike, so the file is released even when parsing
                // stops early.
                reader.Close();
            }
        }

        /// <summary>
        /// Reads from whatever element the reader is positioned on and returns strDefaultValue when
        /// the attribute is absent.
        /// </summary>
        public string GetXMLNodeAttribute(ref System.Xml.XmlTextReader reader, string strAttributeName, string strDefaultValue)
        {
            string strRet = reader.GetAttribute(strAttributeName);
            if (strRet == null)
                strRet = strDefaultValue;
            return strRet;
        }

        #endregion

        #region Control Events for Scripts List

        private void btnRemoveFile_Click(object sender, EventArgs e)
        {
            // Walks backwards so that removing an item does not shift the indexes still to be
            // visited.
            for (int i = lvScriptList.Items.Count - 1; i >= 0; i--)
            {
                if (lvScriptList.Items[i].Selected)
                {
                    lvScriptList.Items[i].Remove();
                }
            }
            // Save stays enabled only while at least one entry remains.
            btnSave.Enabled = false;
            if (lvScriptList.Items.Count > 0)
            {
                btnSave.Enabled = true;
            }

            lvScriptList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            OpenSelected();
        }

        /// <summary>
        /// Only the first selected row is used. Notepad is started with the entry's file path as
        /// its argument, and a start failure is shown as a message.
        /// </summary>
        private void OpenSelected()
        {
            if (lvScriptList.SelectedItems.Count > 0)
            {
                int nItem = lvScriptList.SelectedItems[0].Index;
                try
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
                                                                            (
                                                                                "notepad.exe",                                                                                  lvScriptList.Items[nItem].SubItems[2].Text
                                                                            );
                    process.StartInfo = startInfo;
                    process.Start();
                } 
                catch (Exception e1)
                {
                    MessageBox.Show(e1.Message, "OmniBOM");
                }
            }
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            string strFilter = "Script Files (*.vbs)|*.vbs|";
            strFilter += "All Files (*.*)|*.*";

            OpenFileDialog opendlg = new OpenFileDialog();
            opendlg.Filter = strFilter;
            if (opendlg.ShowDialog(this) == DialogResult.OK)
            {
                // Index -1 tells ShowEditScript to append. The name defaults to the bare file
                // name, for example "a.vbs" from "C:\s\a.vbs", and the description starts empty.
                this.ShowEditScript(-1, opendlg.SafeFileName, "", opendlg.FileName);
            }
        }

        private void btnEditFile_Click(object sender, EventArgs e)
        {
            EditSelected();
        }

        private void EditSelected()
        {
            if (lvScriptList.SelectedItems.Count > 0)
            {
                // Passing the row index makes ShowEditScript overwrite that row instead of
                // appending.
                int nItem = lvScriptList.SelectedItems[0].Index;
                this.ShowEditScript(nItem,
                                    lvScriptList.Items[nItem].Text,
                                    lvScriptList.Items[nItem].SubItems[1].Text,
                                    lvScriptList.Items[nItem].SubItems[2].Text);
            }
        }

        /// <summary>
        /// When nIndex is -1 the dialog's values are appended as a new row. Otherwise they replace
        /// the row at nIndex. If the dialog does not return OK, the list and buttons are left
        /// unchanged.
        /// </summary>
        public void ShowEditScript(int nIndex, string strName, string strDesc, string strFile)
        {
            ScriptFileProperties pScriptProperties = new ScriptFileProperties(strName, strDesc, strFile);
            if (pScriptProperties.ShowDialog() == DialogResult.OK)
            {
                if (nIndex == -1)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = pScriptProperties.strScriptName;
                    lvItem.SubItems.Add(pScriptProperties.strScriptDesc);
                    lvItem.SubItems.Add(pScriptProperties.strScriptFile);
                    lvScriptList.Items.Add(lvItem);
                }
                else
                {
                    lvScriptList.Items[nIndex].Text = pScriptProperties.strScriptName;
                    lvScriptList.Items[nIndex].SubItems[1].Text = pScriptProperties.strScriptDesc;
                    lvScriptList.Items[nIndex].SubItems[2].Text = pScriptProperties.strScriptFile;
                }

                btnSave.Enabled = false;
                if (lvScriptList.Items.Count > 0)
                {
                    btnSave.Enabled = true;
                }

                lvScriptList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        private void OnDoubleClickScriptsList(object sender, EventArgs e)
        {
            // The three checks are independent, but at most one can match the single value.
            if (nDoubleClickAction == 0)        //Open
                OpenSelected();
            if (nDoubleClickAction == 1)        //Edit
                EditSelected();
            if (nDoubleClickAction == 2)        //Run
                RunSelected();
        }

        private void OnSelectedFileChanged(object sender, System.EventArgs e)
        {
            SelectedFileChanged();
        }

        /// <summary>
        /// Everything is disabled first and re-enabled only with a selection, because
        /// SelectedIndexChanged also fires when the selection is cleared.
        /// </summary>
        private void SelectedFileChanged()
        {
            btnRun.Enabled = false;
            btnEdit.Enabled = false;
            btnOpen.Enabled = false;
            btnRemove.Enabled = false;

            if (lvScriptList.SelectedItems.Count > 0)
            {
                btnRun.Enabled = true;
                btnEdit.Enabled = true;
                btnOpen.Enabled = true;
                btnRemove.Enabled = true;
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            RunSelected();
        }

        private void RunSelected()
        {
            if (lvScriptList.SelectedItems.Count > 0)
            {
                int nItem = lvScriptList.SelectedItems[0].Index;
                // The file path column is passed as is, so pBOMFrame must be non-null here.
                this.pBOMFrame.RunScriptFile(lvScriptList.Items[nItem].SubItems[2].Text);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string strFilter = "Valbeno XML Files (*.oxf)|*.oxf|";
            strFilter += "XML Files (*.xml)|*.xml|";
            strFilter += "All Files (*.*)|*.*";

            SaveFileDialog savedlg = new SaveFileDialog();
            savedlg.Filter = strFilter;
            if (savedlg.ShowDialog(this) == DialogResult.OK)
            {
                string strNewIndexFile = savedlg.FileName;
                // An existing file at the chosen path is deleted before the new one is written.
                if (File.Exists(strNewIndexFile))
                {
                    File.Delete(strNewIndexFile);
                }

                // The XML is written by hand, line by line. With no entries the file still has an
                // empty root element.
                StreamWriter sw = File.CreateText(strNewIndexFile);
                // The root is ValbenoData and each entry is a ScriptFile element, which matches
                // the name test in LoadScriptsXMLFile.
                sw.WriteLine("<?xml version=\"1.0\" ?>");
                sw.WriteLine("<ValbenoData>");

                for (int i = 0; i < lvScriptList.Items.Count; i++)
                {
                    // strFilter is reused as the line buffer. Each value passes through
                    // pBOMFrame.PrepareXMLString before being placed inside its double-quoted
                    // attribute.
                    strFilter = "<ScriptFile name=\"" + pBOMFrame.PrepareXMLString(lvScriptList.Items[i].Text) + "\" ";
                    strFilter += "description=\"" + pBOMFrame.PrepareXMLString(lvScriptList.Items[i].SubItems[1].Text) + "\" ";
                    strFilter += "file=\"" + pBOMFrame.PrepareXMLString(lvScriptList.Items[i].SubItems[2].Text) + "\" />";
                    sw.WriteLine(strFilter);
                }
                sw.WriteLine("</ValbenoData>");
                sw.Close();
                // Storing the new path makes the next Load of this dialog, and of the general
                // settings page, use the saved file.
                global::OmniBOM.Properties.Settings.Default["ScriptsIndexFile"] = strNewIndexFile;
                global::OmniBOM.Properties.Settings.Default.Save();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the dialog without saving the list. Changes not written by Save are lost.
            Close();
        }

        #endregion
    }
}
