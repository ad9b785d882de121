using System.Drawing;
using System.Windows.Forms;

namespace id.go.torlator.siranboh.Views.Operator
{
    partial class TerimaUsulan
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerimaUsulan));
            LabelH1 = new Label();
            LabelCari = new Label();
            gradientPanel1 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            LabelPic = new Label();
            pictureBox3 = new PictureBox();
            LabelNama = new Label();
            rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            gradientPanel2 = new Syncfusion.Windows.Forms.Tools.GradientPanel();
            ComboOpd = new ComboBox();
            label5 = new Label();
            label8 = new Label();
            toolTip1 = new ToolTip(components);
            ButtonSimpan = new Helpers.UI.RJControls.RjButton();
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).BeginInit();
            gradientPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gradientPanel2).BeginInit();
            gradientPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // LabelH1
            // 
            LabelH1.AutoSize = true;
            LabelH1.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            LabelH1.ForeColor = Color.DimGray;
            LabelH1.Location = new Point(15, 15);
            LabelH1.Name = "LabelH1";
            LabelH1.Size = new Size(109, 20);
            LabelH1.TabIndex = 17;
            LabelH1.Text = "Terima Usulan";
            LabelH1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // LabelCari
            // 
            LabelCari.AutoSize = true;
            LabelCari.Font = new Font("Segoe UI", 9F);
            LabelCari.Location = new Point(16, 70);
            LabelCari.Name = "LabelCari";
            LabelCari.Size = new Size(86, 15);
            LabelCari.TabIndex = 19;
            LabelCari.Text = "Info Organisasi";
            // 
            // gradientPanel1
            // 
            gradientPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel1.BackColor = Color.White;
            gradientPanel1.Border3DStyle = Border3DStyle.Flat;
            gradientPanel1.BorderColor = Color.LightGray;
            gradientPanel1.BorderStyle = BorderStyle.FixedSingle;
            gradientPanel1.Controls.Add(LabelPic);
            gradientPanel1.Controls.Add(pictureBox3);
            gradientPanel1.Controls.Add(LabelNama);
            gradientPanel1.Location = new Point(19, 88);
            gradientPanel1.Name = "gradientPanel1";
            gradientPanel1.Size = new Size(521, 76);
            gradientPanel1.TabIndex = 0;
            // 
            // LabelPic
            // 
            LabelPic.BackColor = Color.Transparent;
            LabelPic.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
            LabelPic.ForeColor = Color.Gray;
            LabelPic.Location = new Point(46, 41);
            LabelPic.Name = "LabelPic";
            LabelPic.Size = new Size(432, 15);
            LabelPic.TabIndex = 87;
            LabelPic.Text = "Mengambil data...";
            // 
            // pictureBox3
            // 
            pictureBox3.Image = (Image)resources.GetObject("pictureBox3.Image");
            pictureBox3.Location = new Point(20, 38);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(20, 20);
            pictureBox3.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox3.TabIndex = 20;
            pictureBox3.TabStop = false;
            // 
            // LabelNama
            // 
            LabelNama.Font = new Font("Segoe UI", 11.25F, FontStyle.Bold, GraphicsUnit.Point);
            LabelNama.ForeColor = Color.DimGray;
            LabelNama.Location = new Point(15, 12);
            LabelNama.Name = "LabelNama";
            LabelNama.Size = new Size(459, 20);
            LabelNama.TabIndex = 18;
            LabelNama.Text = "Mengambil data...";
            // 
            // rectangleShape1
            // 
            rectangleShape1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rectangleShape1.BorderColor = Color.White;
            rectangleShape1.FillColor = Color.White;
            rectangleShape1.FillStyle = Microsoft.VisualBasic.PowerPacks.FillStyle.Solid;
            rectangleShape1.Location = new Point(-6, 336);
            rectangleShape1.Name = "rectangleShape1";
            rectangleShape1.Size = new Size(571, 70);
            // 
            // shapeContainer1
            // 
            shapeContainer1.Location = new Point(0, 0);
            shapeContainer1.Margin = new Padding(0);
            shapeContainer1.Name = "shapeContainer1";
            shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { rectangleShape1 });
            shapeContainer1.Size = new Size(559, 399);
            shapeContainer1.TabIndex = 33;
            shapeContainer1.TabStop = false;
            // 
            // gradientPanel2
            // 
            gradientPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gradientPanel2.BackColor = Color.Transparent;
            gradientPanel2.Border3DStyle = Border3DStyle.Flat;
            gradientPanel2.BorderColor = Color.LightGray;
            gradientPanel2.BorderStyle = BorderStyle.FixedSingle;
            gradientPanel2.Controls.Add(ComboOpd);
            gradientPanel2.Controls.Add(label5);
            gradientPanel2.Location = new Point(19, 192);
            gradientPanel2.Name = "gradientPanel2";
            gradientPanel2.Size = new Size(521, 106);
            gradientPanel2.TabIndex = 0;
            // 
            // ComboOpd
            // 
            ComboOpd.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ComboOpd.DropDownStyle = ComboBoxStyle.DropDownList;
            ComboOpd.Font = new Font("Segoe UI", 11.25F);
            ComboOpd.FormattingEnabled = true;
            ComboOpd.Location = new Point(15, 38);
            ComboOpd.Name = "ComboOpd";
            ComboOpd.Size = new Size(484, 28);
            ComboOpd.TabIndex = 0;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Segoe UI", 9F);
            label5.Location = new Point(12, 20);
            label5.Name = "label5";
            label5.Size = new Size(66, 15);
            label5.TabIndex = 43;
            label5.Text = "Nama OPD";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Segoe UI", 9F);
            label8.Location = new Point(16, 174);
            label8.Name = "label8";
            label8.Size = new Size(41, 15);
            label8.TabIndex = 34;
            label8.Text = "Proses";
            // 
            // ButtonSimpan
            // 
            ButtonSimpan.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ButtonSimpan.BackColor = Color.DarkCyan;
            ButtonSimpan.BackgroundColor = Color.DarkCyan;
            ButtonSimpan.BorderColor = Color.OrangeRed;
            ButtonSimpan.BorderRadius = 7;
            ButtonSimpan.BorderSize = 0;
            ButtonSimpan.FlatAppearance.BorderSize = 0;
            ButtonSimpan.FlatStyle = FlatStyle.Flat;
            ButtonSimpan.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            ButtonSimpan.ForeColor = Color.White;
            ButtonSimpan.Location = new Point(442, 349);
            ButtonSimpan.Name = "ButtonSimpan";
            ButtonSimpan.Size = new Size(98, 38);
            ButtonSimpan.TabIndex = 1;
            ButtonSimpan.Text = "TERIMA";
            ButtonSimpan.TextColor = Color.White;
            ButtonSimpan.UseVisualStyleBackColor = false;
            ButtonSimpan.Click += ButtonSimpan_Click;
            // 
            // TerimaUsulan
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(559, 399);
            Controls.Add(gradientPanel2);
            Controls.Add(label8);
            Controls.Add(ButtonSimpan);
            Controls.Add(gradientPanel1);
            Controls.Add(LabelCari);
            Controls.Add(LabelH1);
            Controls.Add(shapeContainer1);
            Font = new Font("Segoe UI", 8.25F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "TerimaUsulan";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Terima Usulan";
            Load += TerimaUsulan_Load;
            ((System.ComponentModel.ISupportInitialize)gradientPanel1).EndInit();
            gradientPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)gradientPanel2).EndInit();
            gradientPanel2.ResumeLayout(false);
            gradientPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelH1;
        private System.Windows.Forms.Label LabelCari;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Helpers.UI.RJControls.RjButton ButtonSimpan;
        private System.Windows.Forms.Label LabelNama;
        private System.Windows.Forms.Label LabelPic;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Syncfusion.Windows.Forms.Tools.GradientPanel gradientPanel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip1;   
        private Label label5;
        private ComboBox ComboOpd;
    }
}
