namespace NotepadEnhanced.GUI.Forms {
    using System;
    using System.Windows.Forms;
    using Controls;
    using Properties;

    partial class PreferenceForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferenceForm));
            this.groupBehavior = new System.Windows.Forms.GroupBox();
            this.chkAutoWordSelection = new System.Windows.Forms.CheckBox();
            this.chkRestorePrompt = new System.Windows.Forms.CheckBox();
            this.chkAutoCloseFindAndOpen = new System.Windows.Forms.CheckBox();
            this.chkFileWarning = new System.Windows.Forms.CheckBox();
            this.chkAddTabOnStart = new System.Windows.Forms.CheckBox();
            this.chkSingleInstance = new System.Windows.Forms.CheckBox();
            this.groupAppearance = new System.Windows.Forms.GroupBox();
            this.chkFade = new System.Windows.Forms.CheckBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Panel();
            this.btnFontColor = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPickFont = new System.Windows.Forms.Button();
            this.groupRecentFiles = new System.Windows.Forms.GroupBox();
            this.chkRecentFilesEnabled = new System.Windows.Forms.CheckBox();
            this.btnClearRecentList = new System.Windows.Forms.Button();
            this.nudMaxRecents = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.groupPrintTitle = new System.Windows.Forms.GroupBox();
            this.chkRight = new System.Windows.Forms.CheckBox();
            this.chkMiddle = new System.Windows.Forms.CheckBox();
            this.chkLeft = new System.Windows.Forms.CheckBox();
            this.lblAlignment = new System.Windows.Forms.Label();
            this.chkAddTitle = new System.Windows.Forms.CheckBox();
            this.lblSigInsert = new System.Windows.Forms.Label();
            this.groupOther = new System.Windows.Forms.GroupBox();
            this.chkTrackSelection = new System.Windows.Forms.CheckBox();
            this.chkMultilineTabs = new System.Windows.Forms.CheckBox();
            this.chkSelectionMargin = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboLanguageSelect = new System.Windows.Forms.ComboBox();
            this.txtSigInsert = new NotepadEnhanced.GUI.Controls.HotTrackedTextBox();
            this.groupLineNumbering = new System.Windows.Forms.GroupBox();
            this.lblScrollSpeed = new System.Windows.Forms.Label();
            this.nudScrollSpeed = new System.Windows.Forms.NumericUpDown();
            this.chkDockRight = new System.Windows.Forms.CheckBox();
            this.chkHideWhenNoLines = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.nudNumberPadding = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.radioBoxed = new System.Windows.Forms.RadioButton();
            this.radioOffset = new System.Windows.Forms.RadioButton();
            this.radioNone = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.btnNumberColor = new System.Windows.Forms.Panel();
            this.btnStyleColor = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.groupReading = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.nudVertPadding = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudHorizPadding = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.btnWindowColor = new System.Windows.Forms.Panel();
            this.lblReadingFont = new System.Windows.Forms.Label();
            this.btnPickReadingFont = new System.Windows.Forms.Button();
            this.chkReadingTopmost = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nudReadingWidth = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.btnReadingBackColor = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnReadingFontColor = new System.Windows.Forms.Panel();
            this.btnRestore = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnLogoLink = new NotepadEnhanced.GUI.Controls.RolloverButton();
            this.groupBehavior.SuspendLayout();
            this.groupAppearance.SuspendLayout();
            this.groupRecentFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecents)).BeginInit();
            this.groupPrintTitle.SuspendLayout();
            this.groupOther.SuspendLayout();
            this.groupLineNumbering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberPadding)).BeginInit();
            this.groupReading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizPadding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBehavior
            // 
            this.groupBehavior.Controls.Add(this.chkAutoWordSelection);
            this.groupBehavior.Controls.Add(this.chkRestorePrompt);
            this.groupBehavior.Controls.Add(this.chkAutoCloseFindAndOpen);
            this.groupBehavior.Controls.Add(this.chkFileWarning);
            this.groupBehavior.Controls.Add(this.chkAddTabOnStart);
            this.groupBehavior.Controls.Add(this.chkSingleInstance);
            resources.ApplyResources(this.groupBehavior, "groupBehavior");
            this.groupBehavior.Name = "groupBehavior";
            this.groupBehavior.TabStop = false;
            // 
            // chkAutoWordSelection
            // 
            resources.ApplyResources(this.chkAutoWordSelection, "chkAutoWordSelection");
            this.chkAutoWordSelection.Name = "chkAutoWordSelection";
            this.toolTip.SetToolTip(this.chkAutoWordSelection, resources.GetString("chkAutoWordSelection.ToolTip"));
            this.chkAutoWordSelection.UseVisualStyleBackColor = true;
            // 
            // chkRestorePrompt
            // 
            resources.ApplyResources(this.chkRestorePrompt, "chkRestorePrompt");
            this.chkRestorePrompt.Name = "chkRestorePrompt";
            this.toolTip.SetToolTip(this.chkRestorePrompt, resources.GetString("chkRestorePrompt.ToolTip"));
            this.chkRestorePrompt.UseVisualStyleBackColor = true;
            // 
            // chkAutoCloseFindAndOpen
            // 
            resources.ApplyResources(this.chkAutoCloseFindAndOpen, "chkAutoCloseFindAndOpen");
            this.chkAutoCloseFindAndOpen.Name = "chkAutoCloseFindAndOpen";
            this.toolTip.SetToolTip(this.chkAutoCloseFindAndOpen, resources.GetString("chkAutoCloseFindAndOpen.ToolTip"));
            this.chkAutoCloseFindAndOpen.UseVisualStyleBackColor = true;
            // 
            // chkFileWarning
            // 
            resources.ApplyResources(this.chkFileWarning, "chkFileWarning");
            this.chkFileWarning.Name = "chkFileWarning";
            this.toolTip.SetToolTip(this.chkFileWarning, resources.GetString("chkFileWarning.ToolTip"));
            this.chkFileWarning.UseVisualStyleBackColor = true;
            // 
            // chkAddTabOnStart
            // 
            resources.ApplyResources(this.chkAddTabOnStart, "chkAddTabOnStart");
            this.chkAddTabOnStart.Name = "chkAddTabOnStart";
            this.toolTip.SetToolTip(this.chkAddTabOnStart, resources.GetString("chkAddTabOnStart.ToolTip"));
            this.chkAddTabOnStart.UseVisualStyleBackColor = true;
            // 
            // chkSingleInstance
            // 
            resources.ApplyResources(this.chkSingleInstance, "chkSingleInstance");
            this.chkSingleInstance.Name = "chkSingleInstance";
            this.toolTip.SetToolTip(this.chkSingleInstance, resources.GetString("chkSingleInstance.ToolTip"));
            this.chkSingleInstance.UseVisualStyleBackColor = true;
            // 
            // groupAppearance
            // 
            this.groupAppearance.Controls.Add(this.chkFade);
            this.groupAppearance.Controls.Add(this.lblFont);
            this.groupAppearance.Controls.Add(this.label10);
            this.groupAppearance.Controls.Add(this.btnBackColor);
            this.groupAppearance.Controls.Add(this.btnFontColor);
            this.groupAppearance.Controls.Add(this.label8);
            this.groupAppearance.Controls.Add(this.btnPickFont);
            resources.ApplyResources(this.groupAppearance, "groupAppearance");
            this.groupAppearance.Name = "groupAppearance";
            this.groupAppearance.TabStop = false;
            // 
            // chkFade
            // 
            resources.ApplyResources(this.chkFade, "chkFade");
            this.chkFade.Name = "chkFade";
            this.chkFade.UseVisualStyleBackColor = true;
            // 
            // lblFont
            // 
            this.lblFont.AutoEllipsis = true;
            this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblFont, "lblFont");
            this.lblFont.Name = "lblFont";
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // btnBackColor
            // 
            this.btnBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnBackColor, "btnBackColor");
            this.btnBackColor.Name = "btnBackColor";
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnFontColor
            // 
            this.btnFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnFontColor, "btnFontColor");
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Click += new System.EventHandler(this.btnFontColor_Click);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnPickFont
            // 
            resources.ApplyResources(this.btnPickFont, "btnPickFont");
            this.btnPickFont.Name = "btnPickFont";
            this.btnPickFont.UseVisualStyleBackColor = true;
            this.btnPickFont.Click += new System.EventHandler(this.btnPickFont_Click);
            // 
            // groupRecentFiles
            // 
            this.groupRecentFiles.Controls.Add(this.chkRecentFilesEnabled);
            this.groupRecentFiles.Controls.Add(this.btnClearRecentList);
            this.groupRecentFiles.Controls.Add(this.nudMaxRecents);
            this.groupRecentFiles.Controls.Add(this.label1);
            resources.ApplyResources(this.groupRecentFiles, "groupRecentFiles");
            this.groupRecentFiles.Name = "groupRecentFiles";
            this.groupRecentFiles.TabStop = false;
            // 
            // chkRecentFilesEnabled
            // 
            resources.ApplyResources(this.chkRecentFilesEnabled, "chkRecentFilesEnabled");
            this.chkRecentFilesEnabled.Name = "chkRecentFilesEnabled";
            this.chkRecentFilesEnabled.UseVisualStyleBackColor = true;
            // 
            // btnClearRecentList
            // 
            resources.ApplyResources(this.btnClearRecentList, "btnClearRecentList");
            this.btnClearRecentList.Name = "btnClearRecentList";
            this.btnClearRecentList.UseVisualStyleBackColor = true;
            this.btnClearRecentList.Click += new System.EventHandler(this.btnClearRecentList_Click);
            // 
            // nudMaxRecents
            // 
            resources.ApplyResources(this.nudMaxRecents, "nudMaxRecents");
            this.nudMaxRecents.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxRecents.Name = "nudMaxRecents";
            this.toolTip.SetToolTip(this.nudMaxRecents, resources.GetString("nudMaxRecents.ToolTip"));
            this.nudMaxRecents.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupPrintTitle
            // 
            this.groupPrintTitle.Controls.Add(this.chkRight);
            this.groupPrintTitle.Controls.Add(this.chkMiddle);
            this.groupPrintTitle.Controls.Add(this.chkLeft);
            this.groupPrintTitle.Controls.Add(this.lblAlignment);
            this.groupPrintTitle.Controls.Add(this.chkAddTitle);
            resources.ApplyResources(this.groupPrintTitle, "groupPrintTitle");
            this.groupPrintTitle.Name = "groupPrintTitle";
            this.groupPrintTitle.TabStop = false;
            // 
            // chkRight
            // 
            resources.ApplyResources(this.chkRight, "chkRight");
            this.chkRight.AutoCheck = false;
            this.chkRight.FlatAppearance.BorderSize = 0;
            this.chkRight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkRight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkRight.Image = global::NotepadEnhanced.Properties.Resources.AlignTextRight;
            this.chkRight.Name = "chkRight";
            this.toolTip.SetToolTip(this.chkRight, resources.GetString("chkRight.ToolTip"));
            this.chkRight.UseVisualStyleBackColor = true;
            this.chkRight.Click += new System.EventHandler(this.chkRight_Click);
            // 
            // chkMiddle
            // 
            resources.ApplyResources(this.chkMiddle, "chkMiddle");
            this.chkMiddle.AutoCheck = false;
            this.chkMiddle.FlatAppearance.BorderSize = 0;
            this.chkMiddle.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkMiddle.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkMiddle.Image = global::NotepadEnhanced.Properties.Resources.AlignTextCenter;
            this.chkMiddle.Name = "chkMiddle";
            this.toolTip.SetToolTip(this.chkMiddle, resources.GetString("chkMiddle.ToolTip"));
            this.chkMiddle.UseVisualStyleBackColor = true;
            this.chkMiddle.Click += new System.EventHandler(this.chkMiddle_Click);
            // 
            // chkLeft
            // 
            resources.ApplyResources(this.chkLeft, "chkLeft");
            this.chkLeft.AutoCheck = false;
            this.chkLeft.FlatAppearance.BorderSize = 0;
            this.chkLeft.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.chkLeft.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.chkLeft.Image = global::NotepadEnhanced.Properties.Resources.AlignTextLeft;
            this.chkLeft.Name = "chkLeft";
            this.toolTip.SetToolTip(this.chkLeft, resources.GetString("chkLeft.ToolTip"));
            this.chkLeft.UseVisualStyleBackColor = true;
            this.chkLeft.Click += new System.EventHandler(this.chkLeft_Click);
            // 
            // lblAlignment
            // 
            resources.ApplyResources(this.lblAlignment, "lblAlignment");
            this.lblAlignment.Name = "lblAlignment";
            // 
            // chkAddTitle
            // 
            resources.ApplyResources(this.chkAddTitle, "chkAddTitle");
            this.chkAddTitle.Name = "chkAddTitle";
            this.toolTip.SetToolTip(this.chkAddTitle, resources.GetString("chkAddTitle.ToolTip"));
            this.chkAddTitle.UseVisualStyleBackColor = true;
            // 
            // lblSigInsert
            // 
            resources.ApplyResources(this.lblSigInsert, "lblSigInsert");
            this.lblSigInsert.Name = "lblSigInsert";
            // 
            // groupOther
            // 
            this.groupOther.Controls.Add(this.chkTrackSelection);
            this.groupOther.Controls.Add(this.chkMultilineTabs);
            this.groupOther.Controls.Add(this.chkSelectionMargin);
            this.groupOther.Controls.Add(this.label6);
            this.groupOther.Controls.Add(this.comboLanguageSelect);
            this.groupOther.Controls.Add(this.lblSigInsert);
            this.groupOther.Controls.Add(this.txtSigInsert);
            resources.ApplyResources(this.groupOther, "groupOther");
            this.groupOther.Name = "groupOther";
            this.groupOther.TabStop = false;
            // 
            // chkTrackSelection
            // 
            resources.ApplyResources(this.chkTrackSelection, "chkTrackSelection");
            this.chkTrackSelection.Name = "chkTrackSelection";
            this.toolTip.SetToolTip(this.chkTrackSelection, resources.GetString("chkTrackSelection.ToolTip"));
            this.chkTrackSelection.UseVisualStyleBackColor = true;
            this.chkTrackSelection.Click += new System.EventHandler(this.chkTrackSelection_Click);
            // 
            // chkMultilineTabs
            // 
            resources.ApplyResources(this.chkMultilineTabs, "chkMultilineTabs");
            this.chkMultilineTabs.Name = "chkMultilineTabs";
            this.toolTip.SetToolTip(this.chkMultilineTabs, resources.GetString("chkMultilineTabs.ToolTip"));
            this.chkMultilineTabs.UseVisualStyleBackColor = true;
            this.chkMultilineTabs.Click += new System.EventHandler(this.chkMultilineTabs_Click);
            // 
            // chkSelectionMargin
            // 
            resources.ApplyResources(this.chkSelectionMargin, "chkSelectionMargin");
            this.chkSelectionMargin.Name = "chkSelectionMargin";
            this.toolTip.SetToolTip(this.chkSelectionMargin, resources.GetString("chkSelectionMargin.ToolTip"));
            this.chkSelectionMargin.UseVisualStyleBackColor = true;
            this.chkSelectionMargin.Click += new System.EventHandler(this.chkSelectionMargin_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboLanguageSelect
            // 
            resources.ApplyResources(this.comboLanguageSelect, "comboLanguageSelect");
            this.comboLanguageSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguageSelect.FormattingEnabled = true;
            this.comboLanguageSelect.Name = "comboLanguageSelect";
            this.comboLanguageSelect.SelectedIndexChanged += new System.EventHandler(this.comboLanguageSelect_SelectedIndexChanged);
            // 
            // txtSigInsert
            // 
            resources.ApplyResources(this.txtSigInsert, "txtSigInsert");
            this.txtSigInsert.Name = "txtSigInsert";
            this.toolTip.SetToolTip(this.txtSigInsert, resources.GetString("txtSigInsert.ToolTip"));
            // 
            // groupLineNumbering
            // 
            this.groupLineNumbering.Controls.Add(this.lblScrollSpeed);
            this.groupLineNumbering.Controls.Add(this.nudScrollSpeed);
            this.groupLineNumbering.Controls.Add(this.chkDockRight);
            this.groupLineNumbering.Controls.Add(this.chkHideWhenNoLines);
            this.groupLineNumbering.Controls.Add(this.label5);
            this.groupLineNumbering.Controls.Add(this.nudNumberPadding);
            this.groupLineNumbering.Controls.Add(this.label4);
            this.groupLineNumbering.Controls.Add(this.radioBoxed);
            this.groupLineNumbering.Controls.Add(this.radioOffset);
            this.groupLineNumbering.Controls.Add(this.radioNone);
            this.groupLineNumbering.Controls.Add(this.label2);
            this.groupLineNumbering.Controls.Add(this.btnNumberColor);
            this.groupLineNumbering.Controls.Add(this.btnStyleColor);
            this.groupLineNumbering.Controls.Add(this.label3);
            resources.ApplyResources(this.groupLineNumbering, "groupLineNumbering");
            this.groupLineNumbering.Name = "groupLineNumbering";
            this.groupLineNumbering.TabStop = false;
            // 
            // lblScrollSpeed
            // 
            resources.ApplyResources(this.lblScrollSpeed, "lblScrollSpeed");
            this.lblScrollSpeed.Name = "lblScrollSpeed";
            // 
            // nudScrollSpeed
            // 
            resources.ApplyResources(this.nudScrollSpeed, "nudScrollSpeed");
            this.nudScrollSpeed.Name = "nudScrollSpeed";
            this.toolTip.SetToolTip(this.nudScrollSpeed, resources.GetString("nudScrollSpeed.ToolTip"));
            this.nudScrollSpeed.ValueChanged += new System.EventHandler(this.nudScrollSpeed_ValueChanged);
            // 
            // chkDockRight
            // 
            resources.ApplyResources(this.chkDockRight, "chkDockRight");
            this.chkDockRight.Name = "chkDockRight";
            this.chkDockRight.UseVisualStyleBackColor = true;
            this.chkDockRight.Click += new System.EventHandler(this.chkDockRight_Click);
            // 
            // chkHideWhenNoLines
            // 
            resources.ApplyResources(this.chkHideWhenNoLines, "chkHideWhenNoLines");
            this.chkHideWhenNoLines.Name = "chkHideWhenNoLines";
            this.toolTip.SetToolTip(this.chkHideWhenNoLines, resources.GetString("chkHideWhenNoLines.ToolTip"));
            this.chkHideWhenNoLines.UseVisualStyleBackColor = true;
            this.chkHideWhenNoLines.Click += new System.EventHandler(this.chkHideWhenNoLines_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nudNumberPadding
            // 
            resources.ApplyResources(this.nudNumberPadding, "nudNumberPadding");
            this.nudNumberPadding.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudNumberPadding.Name = "nudNumberPadding";
            this.toolTip.SetToolTip(this.nudNumberPadding, resources.GetString("nudNumberPadding.ToolTip"));
            this.nudNumberPadding.ValueChanged += new System.EventHandler(this.nudNumberPadding_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // radioBoxed
            // 
            resources.ApplyResources(this.radioBoxed, "radioBoxed");
            this.radioBoxed.Name = "radioBoxed";
            this.radioBoxed.TabStop = true;
            this.toolTip.SetToolTip(this.radioBoxed, resources.GetString("radioBoxed.ToolTip"));
            this.radioBoxed.UseVisualStyleBackColor = true;
            this.radioBoxed.Click += new System.EventHandler(this.radioBoxed_Click);
            // 
            // radioOffset
            // 
            resources.ApplyResources(this.radioOffset, "radioOffset");
            this.radioOffset.Name = "radioOffset";
            this.radioOffset.TabStop = true;
            this.toolTip.SetToolTip(this.radioOffset, resources.GetString("radioOffset.ToolTip"));
            this.radioOffset.UseVisualStyleBackColor = true;
            this.radioOffset.Click += new System.EventHandler(this.radioOffset_Click);
            // 
            // radioNone
            // 
            resources.ApplyResources(this.radioNone, "radioNone");
            this.radioNone.Name = "radioNone";
            this.radioNone.TabStop = true;
            this.radioNone.UseVisualStyleBackColor = true;
            this.radioNone.Click += new System.EventHandler(this.radioNone_Click);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnNumberColor
            // 
            this.btnNumberColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnNumberColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnNumberColor, "btnNumberColor");
            this.btnNumberColor.Name = "btnNumberColor";
            this.btnNumberColor.Click += new System.EventHandler(this.btnNumberColor_Click);
            // 
            // btnStyleColor
            // 
            this.btnStyleColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnStyleColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnStyleColor, "btnStyleColor");
            this.btnStyleColor.Name = "btnStyleColor";
            this.btnStyleColor.Click += new System.EventHandler(this.btnStyleColor_Click);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupReading
            // 
            this.groupReading.Controls.Add(this.label14);
            this.groupReading.Controls.Add(this.nudVertPadding);
            this.groupReading.Controls.Add(this.label13);
            this.groupReading.Controls.Add(this.nudHorizPadding);
            this.groupReading.Controls.Add(this.label12);
            this.groupReading.Controls.Add(this.btnWindowColor);
            this.groupReading.Controls.Add(this.lblReadingFont);
            this.groupReading.Controls.Add(this.btnPickReadingFont);
            this.groupReading.Controls.Add(this.chkReadingTopmost);
            this.groupReading.Controls.Add(this.label11);
            this.groupReading.Controls.Add(this.nudReadingWidth);
            this.groupReading.Controls.Add(this.label7);
            this.groupReading.Controls.Add(this.btnReadingBackColor);
            this.groupReading.Controls.Add(this.label9);
            this.groupReading.Controls.Add(this.btnReadingFontColor);
            resources.ApplyResources(this.groupReading, "groupReading");
            this.groupReading.Name = "groupReading";
            this.groupReading.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // nudVertPadding
            // 
            resources.ApplyResources(this.nudVertPadding, "nudVertPadding");
            this.nudVertPadding.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudVertPadding.Name = "nudVertPadding";
            this.toolTip.SetToolTip(this.nudVertPadding, resources.GetString("nudVertPadding.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // nudHorizPadding
            // 
            resources.ApplyResources(this.nudHorizPadding, "nudHorizPadding");
            this.nudHorizPadding.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudHorizPadding.Name = "nudHorizPadding";
            this.toolTip.SetToolTip(this.nudHorizPadding, resources.GetString("nudHorizPadding.ToolTip"));
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnWindowColor
            // 
            this.btnWindowColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnWindowColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnWindowColor, "btnWindowColor");
            this.btnWindowColor.Name = "btnWindowColor";
            this.toolTip.SetToolTip(this.btnWindowColor, resources.GetString("btnWindowColor.ToolTip"));
            this.btnWindowColor.Click += new System.EventHandler(this.btnWindowColor_Click);
            // 
            // lblReadingFont
            // 
            this.lblReadingFont.AutoEllipsis = true;
            this.lblReadingFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblReadingFont, "lblReadingFont");
            this.lblReadingFont.Name = "lblReadingFont";
            // 
            // btnPickReadingFont
            // 
            resources.ApplyResources(this.btnPickReadingFont, "btnPickReadingFont");
            this.btnPickReadingFont.Name = "btnPickReadingFont";
            this.btnPickReadingFont.UseVisualStyleBackColor = true;
            this.btnPickReadingFont.Click += new System.EventHandler(this.btnPickReadingFont_Click);
            // 
            // chkReadingTopmost
            // 
            resources.ApplyResources(this.chkReadingTopmost, "chkReadingTopmost");
            this.chkReadingTopmost.Name = "chkReadingTopmost";
            this.chkReadingTopmost.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // nudReadingWidth
            // 
            resources.ApplyResources(this.nudReadingWidth, "nudReadingWidth");
            this.nudReadingWidth.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudReadingWidth.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudReadingWidth.Name = "nudReadingWidth";
            this.toolTip.SetToolTip(this.nudReadingWidth, resources.GetString("nudReadingWidth.ToolTip"));
            this.nudReadingWidth.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnReadingBackColor
            // 
            this.btnReadingBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnReadingBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnReadingBackColor, "btnReadingBackColor");
            this.btnReadingBackColor.Name = "btnReadingBackColor";
            this.btnReadingBackColor.Click += new System.EventHandler(this.btnReadingBackColor_Click);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnReadingFontColor
            // 
            this.btnReadingFontColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.btnReadingFontColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.btnReadingFontColor, "btnReadingFontColor");
            this.btnReadingFontColor.Name = "btnReadingFontColor";
            this.btnReadingFontColor.Click += new System.EventHandler(this.btnReadingFontColor_Click);
            // 
            // btnRestore
            // 
            resources.ApplyResources(this.btnRestore, "btnRestore");
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnLogoLink
            // 
            resources.ApplyResources(this.btnLogoLink, "btnLogoLink");
            this.btnLogoLink.BackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogoLink.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLogoLink.FlatAppearance.BorderSize = 0;
            this.btnLogoLink.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnLogoLink.Image = global::NotepadEnhanced.Properties.Resources.ObriVex;
            this.btnLogoLink.MouseEnterImage = global::NotepadEnhanced.Properties.Resources.ObriVex_Illum;
            this.btnLogoLink.MouseLeaveImage = global::NotepadEnhanced.Properties.Resources.ObriVex;
            this.btnLogoLink.Name = "btnLogoLink";
            this.btnLogoLink.UseVisualStyleBackColor = true;
            this.btnLogoLink.Click += new System.EventHandler(this.btnLogoLink_Click);
            // 
            // PreferenceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnLogoLink);
            this.Controls.Add(this.groupReading);
            this.Controls.Add(this.groupLineNumbering);
            this.Controls.Add(this.groupOther);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.groupPrintTitle);
            this.Controls.Add(this.groupRecentFiles);
            this.Controls.Add(this.groupAppearance);
            this.Controls.Add(this.groupBehavior);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferenceForm";
            this.ShowInTaskbar = false;
            this.groupBehavior.ResumeLayout(false);
            this.groupBehavior.PerformLayout();
            this.groupAppearance.ResumeLayout(false);
            this.groupAppearance.PerformLayout();
            this.groupRecentFiles.ResumeLayout(false);
            this.groupRecentFiles.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecents)).EndInit();
            this.groupPrintTitle.ResumeLayout(false);
            this.groupPrintTitle.PerformLayout();
            this.groupOther.ResumeLayout(false);
            this.groupOther.PerformLayout();
            this.groupLineNumbering.ResumeLayout(false);
            this.groupLineNumbering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScrollSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberPadding)).EndInit();
            this.groupReading.ResumeLayout(false);
            this.groupReading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudVertPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHorizPadding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudReadingWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        GroupBox groupBehavior;
        GroupBox groupAppearance;
        GroupBox groupRecentFiles;
        GroupBox groupPrintTitle;
        CheckBox chkFileWarning;
        CheckBox chkAddTabOnStart;
        CheckBox chkSingleInstance;
        CheckBox chkFade;
        Label lblFont;
        Label label10;
        Panel btnBackColor;
        Panel btnFontColor;
        Label label8;
        Button btnPickFont;
        CheckBox chkRecentFilesEnabled;
        Button btnClearRecentList;
        NumericUpDown nudMaxRecents;
        Label label1;
        CheckBox chkRight;
        CheckBox chkMiddle;
        CheckBox chkLeft;
        Label lblAlignment;
        CheckBox chkAddTitle;
        GroupBox groupOther;
        HotTrackedTextBox txtSigInsert;
        Label lblSigInsert;
        Button btnRestore;
        GroupBox groupLineNumbering;
        NumericUpDown nudNumberPadding;
        Label label4;
        RadioButton radioBoxed;
        RadioButton radioOffset;
        RadioButton radioNone;
        Label label2;
        Panel btnNumberColor;
        Panel btnStyleColor;
        Label label3;
        CheckBox chkDockRight;
        CheckBox chkHideWhenNoLines;
        Label label5;
        Label label6;
        CheckBox chkAutoCloseFindAndOpen;
        ComboBox comboLanguageSelect;
        ToolTip toolTip;
        CheckBox chkRestorePrompt;
        CheckBox chkTrackSelection;
        CheckBox chkMultilineTabs;
        CheckBox chkSelectionMargin;
        Label lblScrollSpeed;
        NumericUpDown nudScrollSpeed;
        GroupBox groupReading;
        NumericUpDown nudReadingWidth;
        Panel btnReadingBackColor;
        Panel btnReadingFontColor;
        Label label7;
        Label label9;
        CheckBox chkReadingTopmost;
        Label lblReadingFont;
        Button btnPickReadingFont;
        Panel btnWindowColor;
        Label label12;
        Label label14;
        NumericUpDown nudVertPadding;
        Label label13;
        NumericUpDown nudHorizPadding;
        Label label11;
        RolloverButton btnLogoLink;
        private Button btnClose;
        private CheckBox chkAutoWordSelection;
    }
}
