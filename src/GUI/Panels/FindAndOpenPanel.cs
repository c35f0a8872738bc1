/*
 * Searches for files matching the typed name on a background worker and lists each match in a
 * grid, from which the user opens or appends files into the main form. Enter in the text box or a
 * search button calls StartSearch, which locks the buttons, empties the grid and starts fileFinder
 * with the text. Each progress report adds one row whose cell tooltips keep the full path, and
 * RunWorkerCompleted restores the buttons through PostSearchGuiChanges. A new search requested
 * mid-run cancels the current one and sets _pendingNewSearch, so the cancelled run's completion
 * handler starts the new query; in lucky mode the single result is opened directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

using NotepadEnhanced.Helpers;
using NotepadEnhanced.GUI.Controls;

namespace NotepadEnhanced.GUI.Panels
{
    public class FindAndOpenPanel : LargePanelBase
    {
        private readonly Stack<string> _pathBuffer = new Stack<string>();

        private readonly Forms.MainForm _frmMain;
        /// <summary>
        /// Set by txtInput_KeyDown when Enter arrives during a running search; the cancelled run's
        /// completion handler reads it, clears it and starts the new search.
        /// </summary>
        private bool _pendingNewSearch;
        private NotepadEnhanced.GUI.Controls.HotTrackedTextBox txtInput;
        private IContainer components;
        private FileFinder fileFinder;
        private DataGridView dataGridView;
        private Button btnImFeelingLucky;
        private Button btnOpenSelected;
        private RolloverButton btnSearchUserDir;
        private RolloverButton btnSearchCurrentDrive;
        private RolloverButton btnCancel;
        private Button btnAppend;
        private DataGridViewTextBoxColumn clmFileName;
        private DataGridViewTextBoxColumn clmFolder;
        private ToolTip toolTip;
        private ActivityIndicator activityIndicator;
        private Label lblCaption;

        public FindAndOpenPanel(Forms.MainForm frmMain)
            : base()
        {
            _frmMain = frmMain;
            InitializeComponent();
            // Starts in list mode; StartSearch overwrites this flag on every run.
            fileFinder.YeildFirstFindOnly = false;
        }

        protected override void btnClose_Click(object sender, EventArgs e)
        {
            base.btnClose_Click(sender, e);

            // If the fileFinder is still busy, then the user jumped the gun
            // and pressed btnClose while the Finders were still populating the
            // datagridview. This event will take all the workers out back
            // and give them a good scruffing.
            if (fileFinder.IsBusy)
            {
                // CancelAsync only requests the stop, so fileFinder_RunWorkerCompleted still runs
                // afterwards.
                fileFinder.CancelAsync();
            }
        }

        private void btnSearchCurrentDrive_Click(object sender, EventArgs e)
        {
            StartSearch(false, false);
        }

        private void fileFinder_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs for finished and cancelled runs alike. By the time this handler runs the worker
            // no longer reports busy, so the buttons come back enabled and StartSearch below may
            // start another run.
            PostSearchGuiChanges();

            if (e.Cancelled)
            {
                // If we cancelled the search because the user re-fired the hunt again
                // without waiting for the output of the first query then we need
                // to run the worker one more time, this time with the updated
                // query
                if (_pendingNewSearch)
                {
                    _pendingNewSearch = false;
                    StartSearch(false, false);
                }
            }
            else
            {
                // Auto-open the first file found
                if (fileFinder.YeildFirstFindOnly)
                {
                    // An empty result means nothing was found; the field then keeps the
                    // SearchDoneColor that PostSearchGuiChanges just set.
                    if (!string.IsNullOrEmpty(e.Result.ToString()))
                    {
                        txtInput.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);

                        _frmMain.LoadDocuments(new[] { e.Result.ToString() });

                        if (SettingsBase<UserSettings>.Instance.AutoClose)
                        {
                            // Close out the dialog
                            Dispose();
                        }
                    }
                }
                // Otherwise if the search found results, reset the color
                // of the text input field
                else
                {
                    // With zero rows the field keeps SearchDoneColor, marking a search that found
                    // nothing.
                    if (dataGridView.Rows.Count != 0)
                    {
                        txtInput.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                    }
                }
            }
        }

        private void PostSearchGuiChanges()
        {
            activityIndicator.Hide();

            // SearchDoneColor marks a finished search; txtInput_TextChanged turns it back to the
            // window colour once the text changes.
            txtInput.BackColor = SettingsBase<UserSettings>.Instance.SearchDoneColor;

            _pathBuffer.Clear();
            // Open and append are re-enabled here because the grid's rows no longer change.
            btnAppend.Enabled = btnOpenSelected.Enabled = true;
            // A cancelled run stays busy until its completion handler runs, and RunWorkerAsync
            // throws while it is, so the search buttons wait for that handler.
            btnSearchCurrentDrive.Enabled = btnSearchUserDir.Enabled = !fileFinder.IsBusy;
            btnCancel.Visible = false;
            btnImFeelingLucky.Enabled = !fileFinder.IsBusy;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The panel is reset before the worker has stopped, so the search buttons stay
            // disabled while it is still busy. The completion handler then calls
            // PostSearchGuiChanges again and enables them; _pendingNewSearch stays false, so
            // nothing restarts.
            PostSearchGuiChanges();
            fileFinder.CancelAsync();
        }

        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Disable the search buttons if there is no text or a search is running, enable them
            // otherwise
            btnImFeelingLucky.Enabled = btnSearchCurrentDrive.Enabled = btnSearchUserDir.Enabled =
                txtInput.Text.Length > 0 && !fileFinder.IsBusy;

            // Reset the color for the input field
            if (txtInput.BackColor == SettingsBase<UserSettings>.Instance.SearchDoneColor)
            {
                txtInput.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
            }
        }

        private void txtInput_KeyDown(object sender, KeyEventArgs e)
        {
            // If the user pressed the enter key, then start the search
            // just as if the user clicked the search button, which needs some text
            if (e.KeyCode == Keys.Return && txtInput.Text.Length > 0)
            {
                // Suppressing the key keeps Enter from reaching the text box as a character.
                e.SuppressKeyPress = true;

                // If the user is pressing return before the search is done
                // then cancel the search and start a new one.
                if (fileFinder.IsBusy)
                {
                    // The flag is set before cancelling so the completion handler of this run sees
                    // it and starts the search with the current text.
                    _pendingNewSearch = true;
                    PostSearchGuiChanges();
                    fileFinder.CancelAsync();
                }
                else
                {
                    StartSearch(false, false);
                }
            }
        }

        private void txtInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking the event handled drops each typed character that
            // StringOps.IsCharFileNameSafe rejects.
            e.Handled = !StringOps.IsCharFileNameSafe(e.KeyChar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Focuses the input so the user can type the name at once.
            txtInput.Select();
        }

        private void fileFinder_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each report carries one full path as UserState. Both cells keep it as their tooltip,
            // and OpenSelectedFilePath and btnAppend_Click read that tooltip back as the path to
            // load.
            var path = e.UserState.ToString();
            var r = new DataGridViewRow();
            r.CreateCells(dataGridView, System.IO.Path.GetFileName(path), GetBottomLevelDirectory(path));
            r.Cells[0].ToolTipText = path;
            r.Cells[1].ToolTipText = path;
            dataGridView.Rows.Add(r);
        }

        private static string GetBottomLevelDirectory(string path)
        {
            // Splitting on '\\' as well as the platform separator lets backslash paths split even
            // where the separator is '/'.
            var components = path.Split('\\', Path.DirectorySeparatorChar);

            // Returns the parent folder name. For example, "C:\Users\a\notes.txt" gives "a" and
            // "C:\x.txt" gives "C:". A path without a separator is returned whole.
            return components.Length >= 2 ? components[components.Length - 2] : path;
        }

        private void OpenSelectedFilePath()
        {
            string path;
            // Each selected row is loaded with its own LoadDocuments call. With no row selected
            // nothing opens, yet AutoClose still disposes the panel.
            foreach (DataGridViewRow dgvr in dataGridView.SelectedRows)
            {
                path = dgvr.Cells[0].ToolTipText;
                _frmMain.LoadDocuments(new[] { path });
            }

            if (SettingsBase<UserSettings>.Instance.AutoClose)
            {
                Dispose();
            }
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            OpenSelectedFilePath();
        }

        private void StartSearch(bool feelingLucky, bool searchUserDirOnly)
        {
            // Disable buttons
            btnAppend.Enabled = btnOpenSelected.Enabled = false;

            // Update properties on FileFinder
            fileFinder.SearchUserDirOnly = searchUserDirOnly;
            fileFinder.YeildFirstFindOnly = feelingLucky;

            btnSearchCurrentDrive.Enabled = false;
            btnSearchUserDir.Enabled = false;
            btnImFeelingLucky.Enabled = false;

            activityIndicator.Show();

            // Cleared before the worker starts so the new run's reports fill an empty grid.
            // RunWorkerAsync throws if the worker is still busy, which is why every caller starts
            // a search only once the previous run has completed.
            dataGridView.Rows.Clear();

            fileFinder.RunWorkerAsync(txtInput.Text);

            btnCancel.Visible = true;
        }

        private void btnImFeelingLucky_Click(object sender, EventArgs e)
        {
            StartSearch(true, false);
        }

        private void btnSearchUserDir_Click(object sender, EventArgs e)
        {
            StartSearch(false, true);
        }

        private void btnAppend_Click(object sender, EventArgs e)
        {
            // Pushing and then calling ToArray reverses the order: selected rows A, B, C give the
            // array C, B, A.
            var fileNames = new Stack<string>();
            for (var i = 0; i < dataGridView.SelectedRows.Count; i++)
            {
                fileNames.Push(dataGridView.SelectedRows[i].Cells[0].ToolTipText);
            }

            _frmMain.AppendFiles(fileNames.ToArray());

            // Moves the caret to the end of the active text and focuses it once the files are
            // appended.
            _frmMain.PtbActive.SelectionStart = _frmMain.PtbActive.TextLength;
            _frmMain.PtbActive.Focus();
        }

        private void btnOpenSelected_Click(object sender, EventArgs e)
        {
            OpenSelectedFilePath();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // However the panel goes, a running search stops with it instead of filling the
            // disposed grid.
            if (disposing && fileFinder.IsBusy)
            {
                fileFinder.CancelAsync();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAndOpenPanel));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtInput = new NotepadEnhanced.GUI.Controls.HotTrackedTextBox();
            this.fileFinder = new FileFinder();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.clmFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFolder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnImFeelingLucky = new System.Windows.Forms.Button();
            this.btnOpenSelected = new System.Windows.Forms.Button();
            this.btnSearchUserDir = new NotepadEnhanced.GUI.Controls.RolloverButton();
            this.btnSearchCurrentDrive = new NotepadEnhanced.GUI.Controls.RolloverButton();
            this.btnCancel = new NotepadEnhanced.GUI.Controls.RolloverButton();
            this.btnAppend = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.activityIndicator = new NotepadEnhanced.GUI.Controls.ActivityIndicator();
            this.lblCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // txtInput
            // 
            resources.ApplyResources(this.txtInput, "txtInput");
            this.txtInput.Name = "txtInput";
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            this.txtInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInput_KeyDown);
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInput_KeyPress);
            // 
            // fileFinder
            // 
            this.fileFinder.SearchUserDirOnly = false;
            this.fileFinder.WorkerReportsProgress = true;
            this.fileFinder.WorkerSupportsCancellation = true;
            this.fileFinder.YeildFirstFindOnly = false;
            this.fileFinder.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fileFinder_ProgressChanged);
            this.fileFinder.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fileFinder_RunWorkerCompleted);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToOrderColumns = true;
            this.dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmFileName,
            this.clmFolder});
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.ShowEditingIcon = false;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            // 
            // clmFileName
            // 
            resources.ApplyResources(this.clmFileName, "clmFileName");
            this.clmFileName.Name = "clmFileName";
            this.clmFileName.ReadOnly = true;
            // 
            // clmFolder
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.clmFolder.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.clmFolder, "clmFolder");
            this.clmFolder.Name = "clmFolder";
            this.clmFolder.ReadOnly = true;
            // 
            // btnImFeelingLucky
            // 
            resources.ApplyResources(this.btnImFeelingLucky, "btnImFeelingLucky");
            this.btnImFeelingLucky.Name = "btnImFeelingLucky";
            this.toolTip.SetToolTip(this.btnImFeelingLucky, resources.GetString("btnImFeelingLucky.ToolTip"));
            this.btnImFeelingLucky.UseVisualStyleBackColor = true;
            this.btnImFeelingLucky.Click += new System.EventHandler(this.btnImFeelingLucky_Click);
            // 
            // btnOpenSelected
            // 
            resources.ApplyResources(this.btnOpenSelected, "btnOpenSelected");
            this.btnOpenSelected.Name = "btnOpenSelected";
            this.toolTip.SetToolTip(this.btnOpenSelected, resources.GetString("btnOpenSelected.ToolTip"));
            this.btnOpenSelected.UseVisualStyleBackColor = true;
            this.btnOpenSelected.Click += new System.EventHandler(this.btnOpenSelected_Click);
            // 
            // btnSearchUserDir
            // 
            resources.ApplyResources(this.btnSearchUserDir, "btnSearchUserDir");
            this.btnSearchUserDir.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchUserDir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchUserDir.FlatAppearance.BorderSize = 0;
            this.btnSearchUserDir.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchUserDir.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchUserDir.Image = global::NotepadEnhanced.Properties.Resources.Search_User_Dir;
            this.btnSearchUserDir.MouseEnterImage = global::NotepadEnhanced.Properties.Resources.Search_User_Dir_Illum;
            this.btnSearchUserDir.MouseLeaveImage = global::NotepadEnhanced.Properties.Resources.Search_User_Dir;
            this.btnSearchUserDir.Name = "btnSearchUserDir";
            this.toolTip.SetToolTip(this.btnSearchUserDir, resources.GetString("btnSearchUserDir.ToolTip"));
            this.btnSearchUserDir.UseVisualStyleBackColor = false;
            this.btnSearchUserDir.Click += new System.EventHandler(this.btnSearchUserDir_Click);
            // 
            // btnSearchCurrentDrive
            // 
            resources.ApplyResources(this.btnSearchCurrentDrive, "btnSearchCurrentDrive");
            this.btnSearchCurrentDrive.BackColor = System.Drawing.Color.Transparent;
            this.btnSearchCurrentDrive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchCurrentDrive.FlatAppearance.BorderSize = 0;
            this.btnSearchCurrentDrive.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnSearchCurrentDrive.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnSearchCurrentDrive.Image = global::NotepadEnhanced.Properties.Resources.Search_HDD;
            this.btnSearchCurrentDrive.MouseEnterImage = global::NotepadEnhanced.Properties.Resources.Search_HDD_Illum;
            this.btnSearchCurrentDrive.MouseLeaveImage = global::NotepadEnhanced.Properties.Resources.Search_HDD;
            this.btnSearchCurrentDrive.Name = "btnSearchCurrentDrive";
            this.toolTip.SetToolTip(this.btnSearchCurrentDrive, resources.GetString("btnSearchCurrentDrive.ToolTip"));
            this.btnSearchCurrentDrive.UseVisualStyleBackColor = false;
            this.btnSearchCurrentDrive.Click += new System.EventHandler(this.btnSearchCurrentDrive_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Image = global::NotepadEnhanced.Properties.Resources.Cancel;
            this.btnCancel.MouseEnterImage = global::NotepadEnhanced.Properties.Resources.Cancel_Illum;
            this.btnCancel.MouseLeaveImage = global::NotepadEnhanced.Properties.Resources.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTip.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAppend
            // 
            resources.ApplyResources(this.btnAppend, "btnAppend");
            this.btnAppend.Name = "btnAppend";
            this.toolTip.SetToolTip(this.btnAppend, resources.GetString("btnAppend.ToolTip"));
            this.btnAppend.UseVisualStyleBackColor = true;
            this.btnAppend.Click += new System.EventHandler(this.btnAppend_Click);
            // 
            // toolTip
            // 
            this.toolTip.BackColor = System.Drawing.Color.CornflowerBlue;
            // 
            // activityIndicator
            // 
            resources.ApplyResources(this.activityIndicator, "activityIndicator");
            this.activityIndicator.AnimateInterval = 200;
            this.activityIndicator.CircleCount = 6;
            this.activityIndicator.CircleDiameter = 8;
            this.activityIndicator.MovingCircleColor = System.Drawing.Color.YellowGreen;
            this.activityIndicator.Name = "activityIndicator";
            this.activityIndicator.StaticCircleColor = System.Drawing.Color.Gray;
            // 
            // lblCaption
            // 
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            // 
            // FindAndOpenPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAppend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSearchCurrentDrive);
            this.Controls.Add(this.btnSearchUserDir);
            this.Controls.Add(this.btnOpenSelected);
            this.Controls.Add(this.btnImFeelingLucky);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtInput);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.activityIndicator);
            this.Name = "FindAndOpenPanel";
            this.Controls.SetChildIndex(this.activityIndicator, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this.Controls.SetChildIndex(this.txtInput, 0);
            this.Controls.SetChildIndex(this.lblCaption, 0);
            this.Controls.SetChildIndex(this.btnImFeelingLucky, 0);
            this.Controls.SetChildIndex(this.btnOpenSelected, 0);
            this.Controls.SetChildIndex(this.btnSearchUserDir, 0);
            this.Controls.SetChildIndex(this.btnSearchCurrentDrive, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnAppend, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
