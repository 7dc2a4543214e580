namespace calravia.common.BTLocalizer
{
    partial class BTLocalizerGUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._languageLabel = new System.Windows.Forms.Label();
            this._languageComboBox = new System.Windows.Forms.ComboBox();
            this._packagesLabel = new System.Windows.Forms.Label();
            this._packagesListView = new System.Windows.Forms.ListView();
            this._nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._versionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this._statusLabel = new System.Windows.Forms.Label();
            this._okButton = new System.Windows.Forms.Button();
            this._cancelButton = new System.Windows.Forms.Button();
            this._worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            //
            // _languageLabel
            //
            this._languageLabel.AutoSize = true;
            this._languageLabel.Location = new System.Drawing.Point(12, 15);
            this._languageLabel.Name = "languageLabel";
            //
            // _languageComboBox
            //
            this._languageComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._languageComboBox.DisplayMember = "Id";
            this._languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._languageComboBox.Location = new System.Drawing.Point(110, 12);
            this._languageComboBox.Name = "languageComboBox";
            this._languageComboBox.Size = new System.Drawing.Size(338, 21);
            this._languageComboBox.SelectedIndexChanged += new System.EventHandler(this.LanguageComboBox_SelectedIndexChanged);
            //
            // _packagesLabel
            //
            this._packagesLabel.AutoSize = true;
            this._packagesLabel.Location = new System.Drawing.Point(12, 45);
            this._packagesLabel.Name = "packagesLabel";
            //
            // _packagesListView
            //
            this._packagesListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._packagesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._nameColumnHeader, this._versionColumnHeader });
            this._packagesListView.FullRowSelect = true;
            this._packagesListView.HideSelection = false;
            this._packagesListView.Location = new System.Drawing.Point(12, 65);
            this._packagesListView.MultiSelect = false;
            this._packagesListView.Name = "packagesListView";
            this._packagesListView.Size = new System.Drawing.Size(436, 185);
            this._packagesListView.View = System.Windows.Forms.View.Details;
            //
            // _nameColumnHeader
            //
            this._nameColumnHeader.Width = 300;
            //
            // _versionColumnHeader
            //
            this._versionColumnHeader.Width = 120;
            //
            // _statusLabel
            //
            this._statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._statusLabel.Location = new System.Drawing.Point(12, 258);
            this._statusLabel.Name = "statusLabel";
            this._statusLabel.Size = new System.Drawing.Size(436, 20);
            //
            // _okButton
            //
            this._okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._okButton.Location = new System.Drawing.Point(292, 285);
            this._okButton.Name = "okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.Click += new System.EventHandler(this.OkButton_Click);
            //
            // _cancelButton
            //
            this._cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this._cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._cancelButton.Location = new System.Drawing.Point(373, 285);
            this._cancelButton.Name = "cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(75, 23);
            //
            // _worker
            //
            this._worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this._worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            //
            // BTLocalizerGUI
            //
            this.AcceptButton = this._okButton;
            this.CancelButton = this._cancelButton;
            this.ClientSize = new System.Drawing.Size(460, 320);
            this.Controls.Add(this._languageLabel);
            this.Controls.Add(this._languageComboBox);
            this.Controls.Add(this._packagesLabel);
            this.Controls.Add(this._packagesListView);
            this.Controls.Add(this._statusLabel);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._cancelButton);
            this.Name = "BTLocalizerGUI";
            this.Load += new System.EventHandler(this.BTLocalizerGUI_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BTLocalizerGUI_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label _languageLabel;
        private System.Windows.Forms.ComboBox _languageComboBox;
        private System.Windows.Forms.Label _packagesLabel;
        private System.Windows.Forms.ListView _packagesListView;
        private System.Windows.Forms.ColumnHeader _nameColumnHeader;
        private System.Windows.Forms.ColumnHeader _versionColumnHeader;
        private System.Windows.Forms.Label _statusLabel;
        private System.Windows.Forms.Button _okButton;
        private System.Windows.Forms.Button _cancelButton;
        private System.ComponentModel.BackgroundWorker _worker;
    }
}
