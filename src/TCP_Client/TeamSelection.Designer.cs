namespace MultiClientTcp
{
    partial class TeamSelection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TeamSelection));
            this.teamsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.redTeamBtn = new System.Windows.Forms.Button();
            this.blueTeamBtn = new System.Windows.Forms.Button();
            this.RedTeamLB = new System.Windows.Forms.ListBox();
            this.NoTeamLB = new System.Windows.Forms.ListBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.blueTeamPB = new System.Windows.Forms.PictureBox();
            this.BlueTeamLB = new System.Windows.Forms.ListBox();
            this.redTeamPB = new System.Windows.Forms.PictureBox();
            this.teamsLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueTeamPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redTeamPB)).BeginInit();
            this.SuspendLayout();
            // 
            // teamsLayoutPanel
            // 
            this.teamsLayoutPanel.ColumnCount = 3;
            this.teamsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.teamsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.teamsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.teamsLayoutPanel.Controls.Add(this.redTeamBtn, 2, 2);
            this.teamsLayoutPanel.Controls.Add(this.blueTeamBtn, 0, 2);
            this.teamsLayoutPanel.Controls.Add(this.RedTeamLB, 2, 1);
            this.teamsLayoutPanel.Controls.Add(this.NoTeamLB, 1, 1);
            this.teamsLayoutPanel.Controls.Add(this.pictureBox1, 2, 0);
            this.teamsLayoutPanel.Controls.Add(this.blueTeamPB, 0, 0);
            this.teamsLayoutPanel.Controls.Add(this.BlueTeamLB, 0, 1);
            this.teamsLayoutPanel.Controls.Add(this.redTeamPB, 1, 0);
            this.teamsLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.teamsLayoutPanel.Name = "teamsLayoutPanel";
            this.teamsLayoutPanel.RowCount = 3;
            this.teamsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 168F));
            this.teamsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.teamsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.teamsLayoutPanel.Size = new System.Drawing.Size(459, 420);
            this.teamsLayoutPanel.TabIndex = 0;
            // 
            // redTeamBtn
            // 
            this.redTeamBtn.Location = new System.Drawing.Point(308, 377);
            this.redTeamBtn.Name = "redTeamBtn";
            this.redTeamBtn.Size = new System.Drawing.Size(146, 36);
            this.redTeamBtn.TabIndex = 9;
            this.redTeamBtn.Text = "Join Red Team";
            this.redTeamBtn.UseVisualStyleBackColor = true;
            this.redTeamBtn.Click += new System.EventHandler(this.redTeamBtn_Click);
            // 
            // blueTeamBtn
            // 
            this.blueTeamBtn.Location = new System.Drawing.Point(3, 377);
            this.blueTeamBtn.Name = "blueTeamBtn";
            this.blueTeamBtn.Size = new System.Drawing.Size(146, 36);
            this.blueTeamBtn.TabIndex = 7;
            this.blueTeamBtn.Text = "Join Blue Team";
            this.blueTeamBtn.UseVisualStyleBackColor = true;
            this.blueTeamBtn.Click += new System.EventHandler(this.blueTeamBtn_Click);
            // 
            // RedTeamLB
            // 
            this.RedTeamLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RedTeamLB.ForeColor = System.Drawing.Color.Red;
            this.RedTeamLB.FormattingEnabled = true;
            this.RedTeamLB.ItemHeight = 16;
            this.RedTeamLB.Location = new System.Drawing.Point(308, 171);
            this.RedTeamLB.Name = "RedTeamLB";
            this.RedTeamLB.Size = new System.Drawing.Size(148, 200);
            this.RedTeamLB.TabIndex = 5;
            // 
            // NoTeamLB
            // 
            this.NoTeamLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NoTeamLB.FormattingEnabled = true;
            this.NoTeamLB.ItemHeight = 16;
            this.NoTeamLB.Location = new System.Drawing.Point(155, 171);
            this.NoTeamLB.Name = "NoTeamLB";
            this.NoTeamLB.Size = new System.Drawing.Size(147, 200);
            this.NoTeamLB.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(308, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(146, 155);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // blueTeamPB
            // 
            this.blueTeamPB.Image = ((System.Drawing.Image)(resources.GetObject("blueTeamPB.Image")));
            this.blueTeamPB.Location = new System.Drawing.Point(3, 3);
            this.blueTeamPB.Name = "blueTeamPB";
            this.blueTeamPB.Size = new System.Drawing.Size(146, 155);
            this.blueTeamPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.blueTeamPB.TabIndex = 0;
            this.blueTeamPB.TabStop = false;
            // 
            // BlueTeamLB
            // 
            this.BlueTeamLB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BlueTeamLB.ForeColor = System.Drawing.Color.Blue;
            this.BlueTeamLB.FormattingEnabled = true;
            this.BlueTeamLB.ItemHeight = 16;
            this.BlueTeamLB.Location = new System.Drawing.Point(3, 171);
            this.BlueTeamLB.Name = "BlueTeamLB";
            this.BlueTeamLB.Size = new System.Drawing.Size(146, 200);
            this.BlueTeamLB.TabIndex = 3;
            // 
            // redTeamPB
            // 
            this.redTeamPB.Image = ((System.Drawing.Image)(resources.GetObject("redTeamPB.Image")));
            this.redTeamPB.Location = new System.Drawing.Point(155, 3);
            this.redTeamPB.Name = "redTeamPB";
            this.redTeamPB.Size = new System.Drawing.Size(147, 155);
            this.redTeamPB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.redTeamPB.TabIndex = 1;
            this.redTeamPB.TabStop = false;
            // 
            // TeamSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(616, 491);
            this.Controls.Add(this.teamsLayoutPanel);
            this.Name = "TeamSelection";
            this.Text = "Team Selection";
            this.Load += new System.EventHandler(this.TeamSelection_Load);
            this.teamsLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blueTeamPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redTeamPB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel teamsLayoutPanel;
        private System.Windows.Forms.ListBox RedTeamLB;
        private System.Windows.Forms.ListBox NoTeamLB;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox blueTeamPB;
        private System.Windows.Forms.ListBox BlueTeamLB;
        private System.Windows.Forms.PictureBox redTeamPB;
        private System.Windows.Forms.Button redTeamBtn;
        private System.Windows.Forms.Button blueTeamBtn;
    }
}
