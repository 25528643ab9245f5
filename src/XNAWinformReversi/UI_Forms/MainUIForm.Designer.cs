namespace XNAWinformReversi.UI_Forms
{
    partial class MainUIForm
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
            this.components = new System.ComponentModel.Container();
            this.boardDisplay1 = new XNAWinformReversi.CustomControls.BoardDisplay();
            this.blackPlayerLabel = new System.Windows.Forms.Label();
            this.blackPlayerBox = new System.Windows.Forms.ComboBox();
            this.whitePlayerLabel = new System.Windows.Forms.Label();
            this.whitePlayerBox = new System.Windows.Forms.ComboBox();
            this.newGameButton = new System.Windows.Forms.Button();
            this.hintCheckBox = new System.Windows.Forms.CheckBox();
            this.blackCount = new System.Windows.Forms.Label();
            this.whiteCount = new System.Windows.Forms.Label();
            this.resultLabel = new System.Windows.Forms.Label();
            this.flipTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // boardDisplay1
            // 
            this.boardDisplay1.Location = new System.Drawing.Point(12, 12);
            this.boardDisplay1.Name = "boardDisplay1";
            this.boardDisplay1.Size = new System.Drawing.Size(450, 450);
            this.boardDisplay1.TabIndex = 0;
            this.boardDisplay1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.boardDisplay1_MouseClick);
            // 
            // blackPlayerLabel
            // 
            this.blackPlayerLabel.AutoSize = true;
            this.blackPlayerLabel.Location = new System.Drawing.Point(480, 20);
            this.blackPlayerLabel.Name = "blackPlayerLabel";
            this.blackPlayerLabel.TabIndex = 1;
            this.blackPlayerLabel.Text = "Black:";
            // 
            // blackPlayerBox
            // 
            this.blackPlayerBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.blackPlayerBox.Items.AddRange(new object[] { "User", "Computer" });
            this.blackPlayerBox.Location = new System.Drawing.Point(540, 16);
            this.blackPlayerBox.Name = "blackPlayerBox";
            this.blackPlayerBox.Size = new System.Drawing.Size(90, 21);
            this.blackPlayerBox.TabIndex = 2;
            // 
            // whitePlayerLabel
            // 
            this.whitePlayerLabel.AutoSize = true;
            this.whitePlayerLabel.Location = new System.Drawing.Point(480, 52);
            this.whitePlayerLabel.Name = "whitePlayerLabel";
            this.whitePlayerLabel.TabIndex = 3;
            this.whitePlayerLabel.Text = "White:";
            // 
            // whitePlayerBox
            // 
            this.whitePlayerBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.whitePlayerBox.Items.AddRange(new object[] { "User", "Computer" });
            this.whitePlayerBox.Location = new System.Drawing.Point(540, 48);
            this.whitePlayerBox.Name = "whitePlayerBox";
            this.whitePlayerBox.Size = new System.Drawing.Size(90, 21);
            this.whitePlayerBox.TabIndex = 4;
            // 
            // newGameButton
            // 
            this.newGameButton.Location = new System.Drawing.Point(480, 84);
            this.newGameButton.Name = "newGameButton";
            this.newGameButton.Size = new System.Drawing.Size(150, 28);
            this.newGameButton.TabIndex = 5;
            this.newGameButton.Text = "New Game";
            this.newGameButton.Click += new System.EventHandler(this.startNewGame);
            // 
            // hintCheckBox
            // 
            this.hintCheckBox.AutoSize = true;
            this.hintCheckBox.Location = new System.Drawing.Point(480, 124);
            this.hintCheckBox.Name = "hintCheckBox";
            this.hintCheckBox.TabIndex = 6;
            this.hintCheckBox.Text = "Show hints";
            this.hintCheckBox.CheckedChanged += new System.EventHandler(this.hintCheckBox_CheckedChanged);
            // 
            // blackCount
            // 
            this.blackCount.AutoSize = true;
            this.blackCount.Location = new System.Drawing.Point(480, 170);
            this.blackCount.Name = "blackCount";
            this.blackCount.TabIndex = 7;
            // 
            // whiteCount
            // 
            this.whiteCount.AutoSize = true;
            this.whiteCount.Location = new System.Drawing.Point(480, 195);
            this.whiteCount.Name = "whiteCount";
            this.whiteCount.TabIndex = 8;
            // 
            // resultLabel
            // 
            this.resultLabel.AutoSize = true;
            this.resultLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.resultLabel.Location = new System.Drawing.Point(480, 260);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.TabIndex = 9;
            // 
            // flipTimer
            // 
            this.flipTimer.Interval = 15;
            this.flipTimer.Tick += new System.EventHandler(this.flipTimer_Tick);
            // 
            // MainUIForm
            // 
            this.ClientSize = new System.Drawing.Size(645, 474);
            this.Controls.Add(this.boardDisplay1);
            this.Controls.Add(this.blackPlayerLabel);
            this.Controls.Add(this.blackPlayerBox);
            this.Controls.Add(this.whitePlayerLabel);
            this.Controls.Add(this.whitePlayerBox);
            this.Controls.Add(this.newGameButton);
            this.Controls.Add(this.hintCheckBox);
            this.Controls.Add(this.blackCount);
            this.Controls.Add(this.whiteCount);
            this.Controls.Add(this.resultLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainUIForm";
            this.Text = "Reversi";
            this.Shown += new System.EventHandler(this.startNewGame);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public XNAWinformReversi.CustomControls.BoardDisplay boardDisplay1;
        private System.Windows.Forms.Label blackPlayerLabel;
        internal System.Windows.Forms.ComboBox blackPlayerBox;
        private System.Windows.Forms.Label whitePlayerLabel;
        internal System.Windows.Forms.ComboBox whitePlayerBox;
        internal System.Windows.Forms.Button newGameButton;
        private System.Windows.Forms.CheckBox hintCheckBox;
        public System.Windows.Forms.Label blackCount;
        public System.Windows.Forms.Label whiteCount;
        internal System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.Timer flipTimer;
    }
}
