namespace TC100
{
    partial class Form1
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.in_checkBox13 = new System.Windows.Forms.CheckBox();
            this.in_checkBox14 = new System.Windows.Forms.CheckBox();
            this.in_checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.part_DGV = new System.Windows.Forms.DataGridView();
            this.point_DGV = new System.Windows.Forms.DataGridView();
            this.mode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.hScrollBar3 = new System.Windows.Forms.HScrollBar();
            this.hScrollBar4 = new System.Windows.Forms.HScrollBar();
            this.hScrollBar6 = new System.Windows.Forms.HScrollBar();
            this.hScrollBar7 = new System.Windows.Forms.HScrollBar();
            this.label105 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.label141 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.label155 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label158 = new System.Windows.Forms.Label();
            this.label159 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label87 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label91 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.INCHING_value = new System.Windows.Forms.NumericUpDown();
            this.Jog_Speed = new System.Windows.Forms.NumericUpDown();
            this.move_Speed1 = new System.Windows.Forms.NumericUpDown();
            this.move_Speed2 = new System.Windows.Forms.NumericUpDown();
            this.move_value1 = new System.Windows.Forms.NumericUpDown();
            this.move_value2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel35 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel41 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pic_TB1 = new System.Windows.Forms.PictureBox();
            this.pic_TB12 = new System.Windows.Forms.PictureBox();
            this.pic_TB13 = new System.Windows.Forms.PictureBox();
            this.pic_TB2 = new System.Windows.Forms.PictureBox();
            this.pic_TB3 = new System.Windows.Forms.PictureBox();
            this.pic_TB4 = new System.Windows.Forms.PictureBox();
            this.pic_TB5 = new System.Windows.Forms.PictureBox();
            this.pic_TB6 = new System.Windows.Forms.PictureBox();
            this.pictureBox103 = new System.Windows.Forms.PictureBox();
            this.pictureBox124 = new System.Windows.Forms.PictureBox();
            this.pictureBox132 = new System.Windows.Forms.PictureBox();
            this.pictureBox135 = new System.Windows.Forms.PictureBox();
            this.pictureBox137 = new System.Windows.Forms.PictureBox();
            this.pictureBox142 = new System.Windows.Forms.PictureBox();
            this.pictureBox22 = new System.Windows.Forms.PictureBox();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.pictureBox31 = new System.Windows.Forms.PictureBox();
            this.pictureBox35 = new System.Windows.Forms.PictureBox();
            this.pictureBox45 = new System.Windows.Forms.PictureBox();
            this.pictureBox46 = new System.Windows.Forms.PictureBox();
            this.pictureBox47 = new System.Windows.Forms.PictureBox();
            this.pictureBox68 = new System.Windows.Forms.PictureBox();
            this.pictureBox69 = new System.Windows.Forms.PictureBox();
            this.pictureBox70 = new System.Windows.Forms.PictureBox();
            this.pictureBox71 = new System.Windows.Forms.PictureBox();
            this.pictureBox72 = new System.Windows.Forms.PictureBox();
            this.pictureBox73 = new System.Windows.Forms.PictureBox();
            this.pictureBox74 = new System.Windows.Forms.PictureBox();
            this.pictureBox75 = new System.Windows.Forms.PictureBox();
            this.pictureBox76 = new System.Windows.Forms.PictureBox();
            this.pictureBox77 = new System.Windows.Forms.PictureBox();
            this.pictureBox78 = new System.Windows.Forms.PictureBox();
            this.pictureBox79 = new System.Windows.Forms.PictureBox();
            this.pictureBox80 = new System.Windows.Forms.PictureBox();
            this.pictureBox81 = new System.Windows.Forms.PictureBox();
            this.pictureBox85 = new System.Windows.Forms.PictureBox();
            this.pictureBox86 = new System.Windows.Forms.PictureBox();
            this.pictureBox87 = new System.Windows.Forms.PictureBox();
            this.pictureBox88 = new System.Windows.Forms.PictureBox();
            this.pictureBox89 = new System.Windows.Forms.PictureBox();
            this.pictureBox90 = new System.Windows.Forms.PictureBox();
            this.pictureBox93 = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.Modbus1_time = new System.Windows.Forms.Timer(this.components);
            this.timer10 = new System.Windows.Forms.Timer(this.components);
            this.timer11 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.timer6 = new System.Windows.Forms.Timer(this.components);
            this.timer9 = new System.Windows.Forms.Timer(this.components);
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.複製ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.複製ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.貼上ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.State = new System.Windows.Forms.ToolStripStatusLabel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.button7 = new System.Windows.Forms.Button();
            this.panel11 = new System.Windows.Forms.Panel();
            this.Out2_label1 = new System.Windows.Forms.Label();
            this.Out2_label10 = new System.Windows.Forms.Label();
            this.Out2_label2 = new System.Windows.Forms.Label();
            this.Out2_label3 = new System.Windows.Forms.Label();
            this.Out2_label4 = new System.Windows.Forms.Label();
            this.Out2_label5 = new System.Windows.Forms.Label();
            this.Out2_label6 = new System.Windows.Forms.Label();
            this.Out2_label7 = new System.Windows.Forms.Label();
            this.Out2_label8 = new System.Windows.Forms.Label();
            this.Out2_label9 = new System.Windows.Forms.Label();
            this.Out_label1 = new System.Windows.Forms.Label();
            this.Out_label10 = new System.Windows.Forms.Label();
            this.Out_label2 = new System.Windows.Forms.Label();
            this.Out_label3 = new System.Windows.Forms.Label();
            this.Out_label4 = new System.Windows.Forms.Label();
            this.Out_label5 = new System.Windows.Forms.Label();
            this.Out_label6 = new System.Windows.Forms.Label();
            this.Out_label7 = new System.Windows.Forms.Label();
            this.Out_label8 = new System.Windows.Forms.Label();
            this.Out_label9 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.in_checkBox1 = new System.Windows.Forms.CheckBox();
            this.in_checkBox10 = new System.Windows.Forms.CheckBox();
            this.in_checkBox11 = new System.Windows.Forms.CheckBox();
            this.in_checkBox12 = new System.Windows.Forms.CheckBox();
            this.in_checkBox3 = new System.Windows.Forms.CheckBox();
            this.in_checkBox4 = new System.Windows.Forms.CheckBox();
            this.in_checkBox5 = new System.Windows.Forms.CheckBox();
            this.in_checkBox6 = new System.Windows.Forms.CheckBox();
            this.in_checkBox7 = new System.Windows.Forms.CheckBox();
            this.in_checkBox8 = new System.Windows.Forms.CheckBox();
            this.in_checkBox9 = new System.Windows.Forms.CheckBox();
            this.label94 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.pic_TB10 = new System.Windows.Forms.PictureBox();
            this.pic_TB11 = new System.Windows.Forms.PictureBox();
            this.pic_TB7 = new System.Windows.Forms.PictureBox();
            this.pic_TB8 = new System.Windows.Forms.PictureBox();
            this.pic_TB9 = new System.Windows.Forms.PictureBox();
            this.pictureBox116 = new System.Windows.Forms.PictureBox();
            this.pictureBox118 = new System.Windows.Forms.PictureBox();
            this.pictureBox119 = new System.Windows.Forms.PictureBox();
            this.pictureBox43 = new System.Windows.Forms.PictureBox();
            this.pictureBox44 = new System.Windows.Forms.PictureBox();
            this.sp1 = new System.Windows.Forms.SplitContainer();
            this.sp2 = new System.Windows.Forms.SplitContainer();
            this.sp3 = new System.Windows.Forms.SplitContainer();
            this.sp4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.toolTip1 = new System.Windows.Forms.ToolTip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.part_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.point_DGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.INCHING_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Jog_Speed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_Speed1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_Speed2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_value1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_value2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox142)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.panel11.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.sp1.Panel1.SuspendLayout();
            this.sp1.Panel2.SuspendLayout();
            this.sp2.Panel1.SuspendLayout();
            this.sp2.Panel2.SuspendLayout();
            this.sp3.Panel1.SuspendLayout();
            this.sp3.Panel2.SuspendLayout();
            this.sp4.Panel1.SuspendLayout();
            this.sp4.Panel2.SuspendLayout();
            this.panel24.SuspendLayout();
            this.panel16.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel27.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.panel41.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel35.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.panel22.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.panel17.SuspendLayout();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.SuspendLayout();
            // splitContainer1
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Size = new System.Drawing.Size(1280, 680);
            this.splitContainer1.SplitterDistance = 200;
            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Height = 56;
            // toolStrip1
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            // panel11
            this.panel11.Name = "panel11";
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Height = 34;
            this.panel11.BackColor = System.Drawing.Color.FromArgb(40, 40, 48);
            this.panel11.ForeColor = System.Drawing.Color.White;
            // statusStrip1
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.statusStrip1);
            // label116
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(6, 6);
            this.label116.Name = "label116";
            this.label116.Text = "TC100";
            this.label116.Font = new System.Drawing.Font("Microsoft JhengHei", 11F);
            // label95
            this.label95.AutoSize = true;
            this.label95.Location = new System.Drawing.Point(600, 8);
            this.label95.Name = "label95";
            this.label95.Text = "";
            // label94
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(800, 8);
            this.label94.Name = "label94";
            this.label94.Text = "";
            // label91
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(52, 6);
            this.label91.Name = "label91";
            this.label91.Text = "";
            // pictureBox137
            this.pictureBox137.Location = new System.Drawing.Point(1000, 2);
            this.pictureBox137.Size = new System.Drawing.Size(30, 30);
            this.pictureBox137.Name = "pictureBox137";
            this.pictureBox137.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox137.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.label116);
            this.panel11.Controls.Add(this.label95);
            this.panel11.Controls.Add(this.label94);
            this.panel11.Controls.Add(this.label91);
            this.panel11.Controls.Add(this.pictureBox137);
            // pic_TB1
            this.pic_TB1.Location = new System.Drawing.Point(6, 6);
            this.pic_TB1.Size = new System.Drawing.Size(40, 40);
            this.pic_TB1.Name = "pic_TB1";
            this.pic_TB1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB2
            this.pic_TB2.Location = new System.Drawing.Point(52, 6);
            this.pic_TB2.Size = new System.Drawing.Size(40, 40);
            this.pic_TB2.Name = "pic_TB2";
            this.pic_TB2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB3
            this.pic_TB3.Location = new System.Drawing.Point(98, 6);
            this.pic_TB3.Size = new System.Drawing.Size(40, 40);
            this.pic_TB3.Name = "pic_TB3";
            this.pic_TB3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB4
            this.pic_TB4.Location = new System.Drawing.Point(144, 6);
            this.pic_TB4.Size = new System.Drawing.Size(40, 40);
            this.pic_TB4.Name = "pic_TB4";
            this.pic_TB4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB5
            this.pic_TB5.Location = new System.Drawing.Point(190, 6);
            this.pic_TB5.Size = new System.Drawing.Size(40, 40);
            this.pic_TB5.Name = "pic_TB5";
            this.pic_TB5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB6
            this.pic_TB6.Location = new System.Drawing.Point(236, 6);
            this.pic_TB6.Size = new System.Drawing.Size(40, 40);
            this.pic_TB6.Name = "pic_TB6";
            this.pic_TB6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB7
            this.pic_TB7.Location = new System.Drawing.Point(282, 6);
            this.pic_TB7.Size = new System.Drawing.Size(40, 40);
            this.pic_TB7.Name = "pic_TB7";
            this.pic_TB7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB8
            this.pic_TB8.Location = new System.Drawing.Point(328, 6);
            this.pic_TB8.Size = new System.Drawing.Size(40, 40);
            this.pic_TB8.Name = "pic_TB8";
            this.pic_TB8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB9
            this.pic_TB9.Location = new System.Drawing.Point(374, 6);
            this.pic_TB9.Size = new System.Drawing.Size(40, 40);
            this.pic_TB9.Name = "pic_TB9";
            this.pic_TB9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB10
            this.pic_TB10.Location = new System.Drawing.Point(420, 6);
            this.pic_TB10.Size = new System.Drawing.Size(40, 40);
            this.pic_TB10.Name = "pic_TB10";
            this.pic_TB10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB11
            this.pic_TB11.Location = new System.Drawing.Point(466, 6);
            this.pic_TB11.Size = new System.Drawing.Size(40, 40);
            this.pic_TB11.Name = "pic_TB11";
            this.pic_TB11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB12
            this.pic_TB12.Location = new System.Drawing.Point(512, 6);
            this.pic_TB12.Size = new System.Drawing.Size(40, 40);
            this.pic_TB12.Name = "pic_TB12";
            this.pic_TB12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pic_TB13
            this.pic_TB13.Location = new System.Drawing.Point(558, 6);
            this.pic_TB13.Size = new System.Drawing.Size(40, 40);
            this.pic_TB13.Name = "pic_TB13";
            this.pic_TB13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pic_TB13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox70
            this.pictureBox70.Location = new System.Drawing.Point(604, 6);
            this.pictureBox70.Size = new System.Drawing.Size(40, 40);
            this.pictureBox70.Name = "pictureBox70";
            this.pictureBox70.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox70.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox71
            this.pictureBox71.Location = new System.Drawing.Point(650, 6);
            this.pictureBox71.Size = new System.Drawing.Size(40, 40);
            this.pictureBox71.Name = "pictureBox71";
            this.pictureBox71.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox72
            this.pictureBox72.Location = new System.Drawing.Point(696, 6);
            this.pictureBox72.Size = new System.Drawing.Size(40, 40);
            this.pictureBox72.Name = "pictureBox72";
            this.pictureBox72.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox72.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox73
            this.pictureBox73.Location = new System.Drawing.Point(742, 6);
            this.pictureBox73.Size = new System.Drawing.Size(40, 40);
            this.pictureBox73.Name = "pictureBox73";
            this.pictureBox73.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox73.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox74
            this.pictureBox74.Location = new System.Drawing.Point(788, 6);
            this.pictureBox74.Size = new System.Drawing.Size(40, 40);
            this.pictureBox74.Name = "pictureBox74";
            this.pictureBox74.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox74.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox75
            this.pictureBox75.Location = new System.Drawing.Point(834, 6);
            this.pictureBox75.Size = new System.Drawing.Size(40, 40);
            this.pictureBox75.Name = "pictureBox75";
            this.pictureBox75.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox76
            this.pictureBox76.Location = new System.Drawing.Point(880, 6);
            this.pictureBox76.Size = new System.Drawing.Size(40, 40);
            this.pictureBox76.Name = "pictureBox76";
            this.pictureBox76.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox77
            this.pictureBox77.Location = new System.Drawing.Point(926, 6);
            this.pictureBox77.Size = new System.Drawing.Size(40, 40);
            this.pictureBox77.Name = "pictureBox77";
            this.pictureBox77.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox78
            this.pictureBox78.Location = new System.Drawing.Point(972, 6);
            this.pictureBox78.Size = new System.Drawing.Size(40, 40);
            this.pictureBox78.Name = "pictureBox78";
            this.pictureBox78.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox79
            this.pictureBox79.Location = new System.Drawing.Point(1018, 6);
            this.pictureBox79.Size = new System.Drawing.Size(40, 40);
            this.pictureBox79.Name = "pictureBox79";
            this.pictureBox79.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox80
            this.pictureBox80.Location = new System.Drawing.Point(1064, 6);
            this.pictureBox80.Size = new System.Drawing.Size(40, 40);
            this.pictureBox80.Name = "pictureBox80";
            this.pictureBox80.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox81
            this.pictureBox81.Location = new System.Drawing.Point(1110, 6);
            this.pictureBox81.Size = new System.Drawing.Size(40, 40);
            this.pictureBox81.Name = "pictureBox81";
            this.pictureBox81.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // button7
            this.button7.Location = new System.Drawing.Point(1156, 6);
            this.button7.Size = new System.Drawing.Size(90, 28);
            this.button7.Name = "button7";
            this.button7.Text = "button7";
            this.panel1.Controls.Add(this.pic_TB1);
            this.panel1.Controls.Add(this.pic_TB2);
            this.panel1.Controls.Add(this.pic_TB3);
            this.panel1.Controls.Add(this.pic_TB4);
            this.panel1.Controls.Add(this.pic_TB5);
            this.panel1.Controls.Add(this.pic_TB6);
            this.panel1.Controls.Add(this.pic_TB7);
            this.panel1.Controls.Add(this.pic_TB8);
            this.panel1.Controls.Add(this.pic_TB9);
            this.panel1.Controls.Add(this.pic_TB10);
            this.panel1.Controls.Add(this.pic_TB11);
            this.panel1.Controls.Add(this.pic_TB12);
            this.panel1.Controls.Add(this.pic_TB13);
            this.panel1.Controls.Add(this.pictureBox70);
            this.panel1.Controls.Add(this.pictureBox71);
            this.panel1.Controls.Add(this.pictureBox72);
            this.panel1.Controls.Add(this.pictureBox73);
            this.panel1.Controls.Add(this.pictureBox74);
            this.panel1.Controls.Add(this.pictureBox75);
            this.panel1.Controls.Add(this.pictureBox76);
            this.panel1.Controls.Add(this.pictureBox77);
            this.panel1.Controls.Add(this.pictureBox78);
            this.panel1.Controls.Add(this.pictureBox79);
            this.panel1.Controls.Add(this.pictureBox80);
            this.panel1.Controls.Add(this.pictureBox81);
            this.panel1.Controls.Add(this.button7);
            // splitContainer5
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer5.Size = new System.Drawing.Size(200, 680);
            this.splitContainer5.SplitterDistance = 420;
            this.splitContainer5.Visible = false;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer5);
            // treeView1
            this.treeView1.Name = "treeView1";
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.splitContainer5.Panel1.Controls.Add(this.treeView1);
            // panel2
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Visible = false;
            // panel4
            this.panel4.Location = new System.Drawing.Point(6, 6);
            this.panel4.Size = new System.Drawing.Size(150, 60);
            this.panel4.Name = "panel4";
            this.panel4.Visible = false;
            // panel5
            this.panel5.Location = new System.Drawing.Point(162, 6);
            this.panel5.Size = new System.Drawing.Size(100, 60);
            this.panel5.Name = "panel5";
            this.panel5.Visible = false;
            this.splitContainer5.Panel2.Controls.Add(this.panel2);
            this.splitContainer5.Panel2.Controls.Add(this.panel4);
            this.splitContainer5.Panel2.Controls.Add(this.panel5);
            // pictureBox68
            this.pictureBox68.Location = new System.Drawing.Point(6, 6);
            this.pictureBox68.Size = new System.Drawing.Size(40, 40);
            this.pictureBox68.Name = "pictureBox68";
            this.pictureBox68.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox68.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox69
            this.pictureBox69.Location = new System.Drawing.Point(52, 6);
            this.pictureBox69.Size = new System.Drawing.Size(40, 40);
            this.pictureBox69.Name = "pictureBox69";
            this.pictureBox69.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox69.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox71
            this.pictureBox71.Location = new System.Drawing.Point(98, 6);
            this.pictureBox71.Size = new System.Drawing.Size(40, 40);
            this.pictureBox71.Name = "pictureBox71";
            this.pictureBox71.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox71.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // hScrollBar3
            this.hScrollBar3.Location = new System.Drawing.Point(144, 6);
            this.hScrollBar3.Size = new System.Drawing.Size(200, 17);
            this.hScrollBar3.Name = "hScrollBar3";
            this.panel2.Controls.Add(this.pictureBox68);
            this.panel2.Controls.Add(this.pictureBox69);
            this.panel2.Controls.Add(this.pictureBox71);
            this.panel2.Controls.Add(this.hScrollBar3);
            // pictureBox85
            this.pictureBox85.Location = new System.Drawing.Point(6, 6);
            this.pictureBox85.Size = new System.Drawing.Size(40, 40);
            this.pictureBox85.Name = "pictureBox85";
            this.pictureBox85.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox86
            this.pictureBox86.Location = new System.Drawing.Point(52, 6);
            this.pictureBox86.Size = new System.Drawing.Size(40, 40);
            this.pictureBox86.Name = "pictureBox86";
            this.pictureBox86.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox87
            this.pictureBox87.Location = new System.Drawing.Point(98, 6);
            this.pictureBox87.Size = new System.Drawing.Size(40, 40);
            this.pictureBox87.Name = "pictureBox87";
            this.pictureBox87.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.pictureBox85);
            this.panel4.Controls.Add(this.pictureBox86);
            this.panel4.Controls.Add(this.pictureBox87);
            // pictureBox88
            this.pictureBox88.Location = new System.Drawing.Point(6, 6);
            this.pictureBox88.Size = new System.Drawing.Size(40, 40);
            this.pictureBox88.Name = "pictureBox88";
            this.pictureBox88.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox89
            this.pictureBox89.Location = new System.Drawing.Point(52, 6);
            this.pictureBox89.Size = new System.Drawing.Size(40, 40);
            this.pictureBox89.Name = "pictureBox89";
            this.pictureBox89.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.pictureBox88);
            this.panel5.Controls.Add(this.pictureBox89);
            // splitContainer13
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.Size = new System.Drawing.Size(1076, 680);
            this.splitContainer13.SplitterDistance = 736;
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer13);
            // sp1
            this.sp1.Name = "sp1";
            this.sp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp1.Panel1Collapsed = true;
            this.splitContainer13.Panel1.Controls.Add(this.sp1);
            // splitContainer3
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Size = new System.Drawing.Size(336, 680);
            this.splitContainer3.SplitterDistance = 400;
            this.splitContainer13.Panel2.Controls.Add(this.splitContainer3);
            // panel24
            this.panel24.Name = "panel24";
            this.panel24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp1.Panel1.Controls.Add(this.panel24);
            // sp2
            this.sp2.Name = "sp2";
            this.sp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp2.Panel1Collapsed = true;
            this.sp1.Panel2.Controls.Add(this.sp2);
            // panel35
            this.panel35.Name = "panel35";
            this.panel35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp2.Panel1.Controls.Add(this.panel35);
            // sp3
            this.sp3.Name = "sp3";
            this.sp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp3.Panel1Collapsed = true;
            this.sp2.Panel2.Controls.Add(this.sp3);
            // panel41
            this.panel41.Name = "panel41";
            this.panel41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel41.AutoScroll = true;
            this.sp3.Panel1.Controls.Add(this.panel41);
            // sp4
            this.sp4.Name = "sp4";
            this.sp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp4.Panel1Collapsed = true;
            this.sp3.Panel2.Controls.Add(this.sp4);
            // panel28
            this.panel28.Name = "panel28";
            this.panel28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel28.AutoScroll = true;
            this.sp4.Panel1.Controls.Add(this.panel28);
            // panel3
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sp4.Panel2.Controls.Add(this.panel3);
            // point_DGV
            this.point_DGV.Name = "point_DGV";
            this.point_DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.point_DGV.AllowUserToAddRows = false;
            this.point_DGV.AllowUserToDeleteRows = false;
            this.point_DGV.AllowUserToResizeRows = false;
            this.point_DGV.RowHeadersWidth = 60;
            // panel16
            this.panel16.Name = "panel16";
            this.panel16.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel16.Height = 36;
            this.panel16.Visible = false;
            this.panel24.Controls.Add(this.point_DGV);
            this.panel24.Controls.Add(this.panel16);
            // comboBox1
            this.comboBox1.Location = new System.Drawing.Point(6, 6);
            this.comboBox1.Size = new System.Drawing.Size(100, 23);
            this.comboBox1.Name = "comboBox1";
            // label110
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(112, 6);
            this.label110.Name = "label110";
            this.label110.Text = "";
            // label111
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(182, 6);
            this.label111.Name = "label111";
            this.label111.Text = "";
            // label112
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(252, 6);
            this.label112.Name = "label112";
            this.label112.Text = "";
            // label113
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(322, 6);
            this.label113.Name = "label113";
            this.label113.Text = "";
            this.panel16.Controls.Add(this.comboBox1);
            this.panel16.Controls.Add(this.label110);
            this.panel16.Controls.Add(this.label111);
            this.panel16.Controls.Add(this.label112);
            this.panel16.Controls.Add(this.label113);
            // panel27
            this.panel27.Name = "panel27";
            this.panel27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel27.Height = 150;
            // groupBox14
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox14.Height = 80;
            this.groupBox14.Text = "JOG / INCHING";
            // groupBox11
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Height = 80;
            this.groupBox11.Text = "MOVE";
            // groupBox16
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox16.Height = 80;
            this.groupBox16.Text = "";
            this.panel28.Controls.Add(this.panel27);
            this.panel28.Controls.Add(this.groupBox14);
            this.panel28.Controls.Add(this.groupBox11);
            this.panel28.Controls.Add(this.groupBox16);
            // pictureBox43
            this.pictureBox43.Location = new System.Drawing.Point(6, 6);
            this.pictureBox43.Size = new System.Drawing.Size(40, 40);
            this.pictureBox43.Name = "pictureBox43";
            this.pictureBox43.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox44
            this.pictureBox44.Location = new System.Drawing.Point(52, 6);
            this.pictureBox44.Size = new System.Drawing.Size(40, 40);
            this.pictureBox44.Name = "pictureBox44";
            this.pictureBox44.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox31
            this.pictureBox31.Location = new System.Drawing.Point(98, 6);
            this.pictureBox31.Size = new System.Drawing.Size(40, 40);
            this.pictureBox31.Name = "pictureBox31";
            this.pictureBox31.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox47
            this.pictureBox47.Location = new System.Drawing.Point(144, 6);
            this.pictureBox47.Size = new System.Drawing.Size(40, 40);
            this.pictureBox47.Name = "pictureBox47";
            this.pictureBox47.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox22
            this.pictureBox22.Location = new System.Drawing.Point(190, 6);
            this.pictureBox22.Size = new System.Drawing.Size(40, 40);
            this.pictureBox22.Name = "pictureBox22";
            this.pictureBox22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox23
            this.pictureBox23.Location = new System.Drawing.Point(236, 6);
            this.pictureBox23.Size = new System.Drawing.Size(40, 40);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox35
            this.pictureBox35.Location = new System.Drawing.Point(282, 6);
            this.pictureBox35.Size = new System.Drawing.Size(40, 40);
            this.pictureBox35.Name = "pictureBox35";
            this.pictureBox35.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // label119
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(328, 6);
            this.label119.Name = "label119";
            this.label119.Text = "";
            // label157
            this.label157.AutoSize = true;
            this.label157.Location = new System.Drawing.Point(398, 6);
            this.label157.Name = "label157";
            this.label157.Text = "";
            // label158
            this.label158.AutoSize = true;
            this.label158.Location = new System.Drawing.Point(468, 6);
            this.label158.Name = "label158";
            this.label158.Text = "";
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(538, 6);
            this.label4.Name = "label4";
            this.label4.Text = "label4";
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(592, 6);
            this.label9.Name = "label9";
            this.label9.Text = "label9";
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 52);
            this.label18.Name = "label18";
            this.label18.Text = "label18";
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(68, 52);
            this.label19.Name = "label19";
            this.label19.Text = "label19";
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(130, 52);
            this.label22.Name = "label22";
            this.label22.Text = "label22";
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(192, 52);
            this.label23.Name = "label23";
            this.label23.Text = "label23";
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(254, 52);
            this.label26.Name = "label26";
            this.label26.Text = "label26";
            // label141
            this.label141.AutoSize = true;
            this.label141.Location = new System.Drawing.Point(316, 52);
            this.label141.Name = "label141";
            this.label141.Text = "label141";
            this.panel27.Controls.Add(this.pictureBox43);
            this.panel27.Controls.Add(this.pictureBox44);
            this.panel27.Controls.Add(this.pictureBox31);
            this.panel27.Controls.Add(this.pictureBox47);
            this.panel27.Controls.Add(this.pictureBox22);
            this.panel27.Controls.Add(this.pictureBox23);
            this.panel27.Controls.Add(this.pictureBox35);
            this.panel27.Controls.Add(this.label119);
            this.panel27.Controls.Add(this.label157);
            this.panel27.Controls.Add(this.label158);
            this.panel27.Controls.Add(this.label4);
            this.panel27.Controls.Add(this.label9);
            this.panel27.Controls.Add(this.label18);
            this.panel27.Controls.Add(this.label19);
            this.panel27.Controls.Add(this.label22);
            this.panel27.Controls.Add(this.label23);
            this.panel27.Controls.Add(this.label26);
            this.panel27.Controls.Add(this.label141);
            // Jog_Speed
            this.Jog_Speed.Location = new System.Drawing.Point(6, 6);
            this.Jog_Speed.Size = new System.Drawing.Size(90, 23);
            this.Jog_Speed.Name = "Jog_Speed";
            this.Jog_Speed.Maximum = 100;
            this.Jog_Speed.Minimum = 1;
            this.Jog_Speed.Value = 50;
            // INCHING_value
            this.INCHING_value.Location = new System.Drawing.Point(102, 6);
            this.INCHING_value.Size = new System.Drawing.Size(90, 23);
            this.INCHING_value.Name = "INCHING_value";
            this.INCHING_value.Maximum = 1;
            this.INCHING_value.DecimalPlaces = 2;
            this.INCHING_value.Increment = 0.01m;
            this.INCHING_value.Minimum = 0.01m;
            this.INCHING_value.Value = 0.5m;
            // pictureBox103
            this.pictureBox103.Location = new System.Drawing.Point(198, 6);
            this.pictureBox103.Size = new System.Drawing.Size(40, 40);
            this.pictureBox103.Name = "pictureBox103";
            this.pictureBox103.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox132
            this.pictureBox132.Location = new System.Drawing.Point(244, 6);
            this.pictureBox132.Size = new System.Drawing.Size(40, 40);
            this.pictureBox132.Name = "pictureBox132";
            this.pictureBox132.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox132.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox14.Controls.Add(this.Jog_Speed);
            this.groupBox14.Controls.Add(this.INCHING_value);
            this.groupBox14.Controls.Add(this.pictureBox103);
            this.groupBox14.Controls.Add(this.pictureBox132);
            // pictureBox45
            this.pictureBox45.Location = new System.Drawing.Point(6, 6);
            this.pictureBox45.Size = new System.Drawing.Size(40, 40);
            this.pictureBox45.Name = "pictureBox45";
            this.pictureBox45.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox46
            this.pictureBox46.Location = new System.Drawing.Point(52, 6);
            this.pictureBox46.Size = new System.Drawing.Size(40, 40);
            this.pictureBox46.Name = "pictureBox46";
            this.pictureBox46.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // move_value1
            this.move_value1.Location = new System.Drawing.Point(98, 6);
            this.move_value1.Size = new System.Drawing.Size(90, 23);
            this.move_value1.Name = "move_value1";
            this.move_value1.Maximum = 100000;
            this.move_value1.Minimum = -100000;
            this.move_value1.DecimalPlaces = 2;
            // move_value2
            this.move_value2.Location = new System.Drawing.Point(194, 6);
            this.move_value2.Size = new System.Drawing.Size(90, 23);
            this.move_value2.Name = "move_value2";
            this.move_value2.Maximum = 100000;
            this.move_value2.Minimum = -100000;
            this.move_value2.DecimalPlaces = 2;
            // move_Speed1
            this.move_Speed1.Location = new System.Drawing.Point(290, 6);
            this.move_Speed1.Size = new System.Drawing.Size(90, 23);
            this.move_Speed1.Name = "move_Speed1";
            this.move_Speed1.Maximum = 100;
            this.move_Speed1.Value = 30;
            // move_Speed2
            this.move_Speed2.Location = new System.Drawing.Point(386, 6);
            this.move_Speed2.Size = new System.Drawing.Size(90, 23);
            this.move_Speed2.Name = "move_Speed2";
            this.move_Speed2.Maximum = 100;
            this.move_Speed2.Value = 30;
            // hScrollBar4
            this.hScrollBar4.Location = new System.Drawing.Point(482, 6);
            this.hScrollBar4.Size = new System.Drawing.Size(150, 17);
            this.hScrollBar4.Name = "hScrollBar4";
            // pictureBox142
            this.pictureBox142.Location = new System.Drawing.Point(638, 6);
            this.pictureBox142.Size = new System.Drawing.Size(40, 40);
            this.pictureBox142.Name = "pictureBox142";
            this.pictureBox142.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox11.Controls.Add(this.pictureBox45);
            this.groupBox11.Controls.Add(this.pictureBox46);
            this.groupBox11.Controls.Add(this.move_value1);
            this.groupBox11.Controls.Add(this.move_value2);
            this.groupBox11.Controls.Add(this.move_Speed1);
            this.groupBox11.Controls.Add(this.move_Speed2);
            this.groupBox11.Controls.Add(this.hScrollBar4);
            this.groupBox11.Controls.Add(this.pictureBox142);
            // numericUpDown1
            this.numericUpDown1.Location = new System.Drawing.Point(6, 6);
            this.numericUpDown1.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Maximum = 1000;
            this.numericUpDown1.Value = 250;
            // numericUpDown2
            this.numericUpDown2.Location = new System.Drawing.Point(102, 6);
            this.numericUpDown2.Size = new System.Drawing.Size(90, 23);
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Maximum = 1000;
            this.numericUpDown2.Value = 250;
            // hScrollBar6
            this.hScrollBar6.Location = new System.Drawing.Point(198, 6);
            this.hScrollBar6.Size = new System.Drawing.Size(150, 17);
            this.hScrollBar6.Name = "hScrollBar6";
            // hScrollBar7
            this.hScrollBar7.Location = new System.Drawing.Point(354, 6);
            this.hScrollBar7.Size = new System.Drawing.Size(150, 17);
            this.hScrollBar7.Name = "hScrollBar7";
            // pictureBox124
            this.pictureBox124.Location = new System.Drawing.Point(510, 6);
            this.pictureBox124.Size = new System.Drawing.Size(40, 40);
            this.pictureBox124.Name = "pictureBox124";
            this.pictureBox124.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox135
            this.pictureBox135.Location = new System.Drawing.Point(556, 6);
            this.pictureBox135.Size = new System.Drawing.Size(40, 40);
            this.pictureBox135.Name = "pictureBox135";
            this.pictureBox135.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox135.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox16.Controls.Add(this.numericUpDown1);
            this.groupBox16.Controls.Add(this.numericUpDown2);
            this.groupBox16.Controls.Add(this.hScrollBar6);
            this.groupBox16.Controls.Add(this.hScrollBar7);
            this.groupBox16.Controls.Add(this.pictureBox124);
            this.groupBox16.Controls.Add(this.pictureBox135);
            // groupBox1
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Height = 80;
            this.groupBox1.Text = "";
            // groupBox4
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox4.Height = 60;
            this.groupBox4.Text = "";
            // groupBox5
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Height = 40;
            this.groupBox5.Text = "";
            // panel12
            this.panel12.Name = "panel12";
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Height = 190;
            // panel13
            this.panel13.Name = "panel13";
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Height = 120;
            // label159
            this.label159.AutoSize = true;
            this.label159.Location = new System.Drawing.Point(6, 6);
            this.label159.Name = "label159";
            this.label159.Text = "";
            // label139
            this.label139.AutoSize = true;
            this.label139.Location = new System.Drawing.Point(76, 6);
            this.label139.Name = "label139";
            this.label139.Text = "";
            // label140
            this.label140.AutoSize = true;
            this.label140.Location = new System.Drawing.Point(146, 6);
            this.label140.Name = "label140";
            this.label140.Text = "";
            // label142
            this.label142.AutoSize = true;
            this.label142.Location = new System.Drawing.Point(216, 6);
            this.label142.Name = "label142";
            this.label142.Text = "";
            // label155
            this.label155.AutoSize = true;
            this.label155.Location = new System.Drawing.Point(286, 6);
            this.label155.Name = "label155";
            this.label155.Text = "";
            // label160
            this.label160.AutoSize = true;
            this.label160.Location = new System.Drawing.Point(356, 6);
            this.label160.Name = "label160";
            this.label160.Text = "";
            this.panel41.Controls.Add(this.groupBox1);
            this.panel41.Controls.Add(this.groupBox4);
            this.panel41.Controls.Add(this.groupBox5);
            this.panel41.Controls.Add(this.panel12);
            this.panel41.Controls.Add(this.panel13);
            this.panel41.Controls.Add(this.label159);
            this.panel41.Controls.Add(this.label139);
            this.panel41.Controls.Add(this.label140);
            this.panel41.Controls.Add(this.label142);
            this.panel41.Controls.Add(this.label155);
            this.panel41.Controls.Add(this.label160);
            // label42
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 6);
            this.label42.Name = "label42";
            this.label42.Text = "label42";
            // label87
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(68, 6);
            this.label87.Name = "label87";
            this.label87.Text = "label87";
            // label91
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(130, 6);
            this.label91.Name = "label91";
            this.label91.Text = "";
            // label105
            this.label105.AutoSize = true;
            this.label105.Location = new System.Drawing.Point(168, 6);
            this.label105.Name = "label105";
            this.label105.Text = "label105";
            // label108
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(238, 6);
            this.label108.Name = "label108";
            this.label108.Text = "label108";
            this.groupBox1.Controls.Add(this.label42);
            this.groupBox1.Controls.Add(this.label87);
            this.groupBox1.Controls.Add(this.label91);
            this.groupBox1.Controls.Add(this.label105);
            this.groupBox1.Controls.Add(this.label108);
            // pictureBox90
            this.pictureBox90.Location = new System.Drawing.Point(6, 6);
            this.pictureBox90.Size = new System.Drawing.Size(40, 40);
            this.pictureBox90.Name = "pictureBox90";
            this.pictureBox90.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox93
            this.pictureBox93.Location = new System.Drawing.Point(52, 6);
            this.pictureBox93.Size = new System.Drawing.Size(40, 40);
            this.pictureBox93.Name = "pictureBox93";
            this.pictureBox93.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.groupBox4.Controls.Add(this.pictureBox90);
            this.groupBox4.Controls.Add(this.pictureBox93);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Text = "";
            this.groupBox5.Controls.Add(this.label2);
            // in_checkBox1
            this.in_checkBox1.Location = new System.Drawing.Point(6, 6);
            this.in_checkBox1.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox1.Name = "in_checkBox1";
            this.in_checkBox1.Text = "in_checkBox1";
            // in_checkBox2
            this.in_checkBox2.Location = new System.Drawing.Point(132, 6);
            this.in_checkBox2.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox2.Name = "in_checkBox2";
            this.in_checkBox2.Text = "in_checkBox2";
            // in_checkBox3
            this.in_checkBox3.Location = new System.Drawing.Point(258, 6);
            this.in_checkBox3.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox3.Name = "in_checkBox3";
            this.in_checkBox3.Text = "in_checkBox3";
            // in_checkBox4
            this.in_checkBox4.Location = new System.Drawing.Point(384, 6);
            this.in_checkBox4.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox4.Name = "in_checkBox4";
            this.in_checkBox4.Text = "in_checkBox4";
            // in_checkBox5
            this.in_checkBox5.Location = new System.Drawing.Point(510, 6);
            this.in_checkBox5.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox5.Name = "in_checkBox5";
            this.in_checkBox5.Text = "in_checkBox5";
            // in_checkBox6
            this.in_checkBox6.Location = new System.Drawing.Point(6, 34);
            this.in_checkBox6.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox6.Name = "in_checkBox6";
            this.in_checkBox6.Text = "in_checkBox6";
            // in_checkBox7
            this.in_checkBox7.Location = new System.Drawing.Point(132, 34);
            this.in_checkBox7.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox7.Name = "in_checkBox7";
            this.in_checkBox7.Text = "in_checkBox7";
            // in_checkBox8
            this.in_checkBox8.Location = new System.Drawing.Point(258, 34);
            this.in_checkBox8.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox8.Name = "in_checkBox8";
            this.in_checkBox8.Text = "in_checkBox8";
            // in_checkBox9
            this.in_checkBox9.Location = new System.Drawing.Point(384, 34);
            this.in_checkBox9.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox9.Name = "in_checkBox9";
            this.in_checkBox9.Text = "in_checkBox9";
            // in_checkBox10
            this.in_checkBox10.Location = new System.Drawing.Point(510, 34);
            this.in_checkBox10.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox10.Name = "in_checkBox10";
            this.in_checkBox10.Text = "in_checkBox10";
            // in_checkBox11
            this.in_checkBox11.Location = new System.Drawing.Point(6, 62);
            this.in_checkBox11.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox11.Name = "in_checkBox11";
            this.in_checkBox11.Text = "in_checkBox11";
            // in_checkBox12
            this.in_checkBox12.Location = new System.Drawing.Point(132, 62);
            this.in_checkBox12.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox12.Name = "in_checkBox12";
            this.in_checkBox12.Text = "in_checkBox12";
            // in_checkBox13
            this.in_checkBox13.Location = new System.Drawing.Point(258, 62);
            this.in_checkBox13.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox13.Name = "in_checkBox13";
            this.in_checkBox13.Text = "in_checkBox13";
            // in_checkBox14
            this.in_checkBox14.Location = new System.Drawing.Point(384, 62);
            this.in_checkBox14.Size = new System.Drawing.Size(120, 22);
            this.in_checkBox14.Name = "in_checkBox14";
            this.in_checkBox14.Text = "in_checkBox14";
            // checkBox1
            this.checkBox1.Location = new System.Drawing.Point(510, 62);
            this.checkBox1.Size = new System.Drawing.Size(120, 22);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "checkBox1";
            // checkBox2
            this.checkBox2.Location = new System.Drawing.Point(6, 90);
            this.checkBox2.Size = new System.Drawing.Size(120, 22);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "checkBox2";
            // checkBox3
            this.checkBox3.Location = new System.Drawing.Point(132, 90);
            this.checkBox3.Size = new System.Drawing.Size(120, 22);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "checkBox3";
            // checkBox4
            this.checkBox4.Location = new System.Drawing.Point(258, 90);
            this.checkBox4.Size = new System.Drawing.Size(120, 22);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "checkBox4";
            // checkBox5
            this.checkBox5.Location = new System.Drawing.Point(384, 90);
            this.checkBox5.Size = new System.Drawing.Size(120, 22);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "checkBox5";
            // checkBox6
            this.checkBox6.Location = new System.Drawing.Point(510, 90);
            this.checkBox6.Size = new System.Drawing.Size(120, 22);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Text = "checkBox6";
            // checkBox7
            this.checkBox7.Location = new System.Drawing.Point(6, 118);
            this.checkBox7.Size = new System.Drawing.Size(120, 22);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Text = "checkBox7";
            // checkBox8
            this.checkBox8.Location = new System.Drawing.Point(132, 118);
            this.checkBox8.Size = new System.Drawing.Size(120, 22);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Text = "checkBox8";
            // checkBox9
            this.checkBox9.Location = new System.Drawing.Point(258, 118);
            this.checkBox9.Size = new System.Drawing.Size(120, 22);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Text = "checkBox9";
            // checkBox10
            this.checkBox10.Location = new System.Drawing.Point(384, 118);
            this.checkBox10.Size = new System.Drawing.Size(120, 22);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Text = "checkBox10";
            // checkBox11
            this.checkBox11.Location = new System.Drawing.Point(510, 118);
            this.checkBox11.Size = new System.Drawing.Size(120, 22);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Text = "checkBox11";
            // checkBox12
            this.checkBox12.Location = new System.Drawing.Point(6, 146);
            this.checkBox12.Size = new System.Drawing.Size(120, 22);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Text = "checkBox12";
            // checkBox14
            this.checkBox14.Location = new System.Drawing.Point(132, 146);
            this.checkBox14.Size = new System.Drawing.Size(120, 22);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Text = "checkBox14";
            // checkBox15
            this.checkBox15.Location = new System.Drawing.Point(258, 146);
            this.checkBox15.Size = new System.Drawing.Size(120, 22);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Text = "checkBox15";
            this.panel12.Controls.Add(this.in_checkBox1);
            this.panel12.Controls.Add(this.in_checkBox2);
            this.panel12.Controls.Add(this.in_checkBox3);
            this.panel12.Controls.Add(this.in_checkBox4);
            this.panel12.Controls.Add(this.in_checkBox5);
            this.panel12.Controls.Add(this.in_checkBox6);
            this.panel12.Controls.Add(this.in_checkBox7);
            this.panel12.Controls.Add(this.in_checkBox8);
            this.panel12.Controls.Add(this.in_checkBox9);
            this.panel12.Controls.Add(this.in_checkBox10);
            this.panel12.Controls.Add(this.in_checkBox11);
            this.panel12.Controls.Add(this.in_checkBox12);
            this.panel12.Controls.Add(this.in_checkBox13);
            this.panel12.Controls.Add(this.in_checkBox14);
            this.panel12.Controls.Add(this.checkBox1);
            this.panel12.Controls.Add(this.checkBox2);
            this.panel12.Controls.Add(this.checkBox3);
            this.panel12.Controls.Add(this.checkBox4);
            this.panel12.Controls.Add(this.checkBox5);
            this.panel12.Controls.Add(this.checkBox6);
            this.panel12.Controls.Add(this.checkBox7);
            this.panel12.Controls.Add(this.checkBox8);
            this.panel12.Controls.Add(this.checkBox9);
            this.panel12.Controls.Add(this.checkBox10);
            this.panel12.Controls.Add(this.checkBox11);
            this.panel12.Controls.Add(this.checkBox12);
            this.panel12.Controls.Add(this.checkBox14);
            this.panel12.Controls.Add(this.checkBox15);
            // Out_label1
            this.Out_label1.AutoSize = true;
            this.Out_label1.Location = new System.Drawing.Point(6, 6);
            this.Out_label1.Name = "Out_label1";
            this.Out_label1.Text = "Out_label1";
            // Out_label2
            this.Out_label2.AutoSize = true;
            this.Out_label2.Location = new System.Drawing.Point(92, 6);
            this.Out_label2.Name = "Out_label2";
            this.Out_label2.Text = "Out_label2";
            // Out_label3
            this.Out_label3.AutoSize = true;
            this.Out_label3.Location = new System.Drawing.Point(178, 6);
            this.Out_label3.Name = "Out_label3";
            this.Out_label3.Text = "Out_label3";
            // Out_label4
            this.Out_label4.AutoSize = true;
            this.Out_label4.Location = new System.Drawing.Point(264, 6);
            this.Out_label4.Name = "Out_label4";
            this.Out_label4.Text = "Out_label4";
            // Out_label5
            this.Out_label5.AutoSize = true;
            this.Out_label5.Location = new System.Drawing.Point(350, 6);
            this.Out_label5.Name = "Out_label5";
            this.Out_label5.Text = "Out_label5";
            // Out_label6
            this.Out_label6.AutoSize = true;
            this.Out_label6.Location = new System.Drawing.Point(436, 6);
            this.Out_label6.Name = "Out_label6";
            this.Out_label6.Text = "Out_label6";
            // Out_label7
            this.Out_label7.AutoSize = true;
            this.Out_label7.Location = new System.Drawing.Point(522, 6);
            this.Out_label7.Name = "Out_label7";
            this.Out_label7.Text = "Out_label7";
            // Out_label8
            this.Out_label8.AutoSize = true;
            this.Out_label8.Location = new System.Drawing.Point(6, 30);
            this.Out_label8.Name = "Out_label8";
            this.Out_label8.Text = "Out_label8";
            // Out_label9
            this.Out_label9.AutoSize = true;
            this.Out_label9.Location = new System.Drawing.Point(92, 30);
            this.Out_label9.Name = "Out_label9";
            this.Out_label9.Text = "Out_label9";
            // Out_label10
            this.Out_label10.AutoSize = true;
            this.Out_label10.Location = new System.Drawing.Point(178, 30);
            this.Out_label10.Name = "Out_label10";
            this.Out_label10.Text = "Out_label10";
            // Out2_label1
            this.Out2_label1.AutoSize = true;
            this.Out2_label1.Location = new System.Drawing.Point(272, 30);
            this.Out2_label1.Name = "Out2_label1";
            this.Out2_label1.Text = "Out2_label1";
            // Out2_label2
            this.Out2_label2.AutoSize = true;
            this.Out2_label2.Location = new System.Drawing.Point(366, 30);
            this.Out2_label2.Name = "Out2_label2";
            this.Out2_label2.Text = "Out2_label2";
            // Out2_label3
            this.Out2_label3.AutoSize = true;
            this.Out2_label3.Location = new System.Drawing.Point(460, 30);
            this.Out2_label3.Name = "Out2_label3";
            this.Out2_label3.Text = "Out2_label3";
            // Out2_label4
            this.Out2_label4.AutoSize = true;
            this.Out2_label4.Location = new System.Drawing.Point(554, 30);
            this.Out2_label4.Name = "Out2_label4";
            this.Out2_label4.Text = "Out2_label4";
            // Out2_label5
            this.Out2_label5.AutoSize = true;
            this.Out2_label5.Location = new System.Drawing.Point(6, 54);
            this.Out2_label5.Name = "Out2_label5";
            this.Out2_label5.Text = "Out2_label5";
            // Out2_label6
            this.Out2_label6.AutoSize = true;
            this.Out2_label6.Location = new System.Drawing.Point(100, 54);
            this.Out2_label6.Name = "Out2_label6";
            this.Out2_label6.Text = "Out2_label6";
            // Out2_label7
            this.Out2_label7.AutoSize = true;
            this.Out2_label7.Location = new System.Drawing.Point(194, 54);
            this.Out2_label7.Name = "Out2_label7";
            this.Out2_label7.Text = "Out2_label7";
            // Out2_label8
            this.Out2_label8.AutoSize = true;
            this.Out2_label8.Location = new System.Drawing.Point(288, 54);
            this.Out2_label8.Name = "Out2_label8";
            this.Out2_label8.Text = "Out2_label8";
            // Out2_label9
            this.Out2_label9.AutoSize = true;
            this.Out2_label9.Location = new System.Drawing.Point(382, 54);
            this.Out2_label9.Name = "Out2_label9";
            this.Out2_label9.Text = "Out2_label9";
            // Out2_label10
            this.Out2_label10.AutoSize = true;
            this.Out2_label10.Location = new System.Drawing.Point(476, 54);
            this.Out2_label10.Name = "Out2_label10";
            this.Out2_label10.Text = "Out2_label10";
            this.panel13.Controls.Add(this.Out_label1);
            this.panel13.Controls.Add(this.Out_label2);
            this.panel13.Controls.Add(this.Out_label3);
            this.panel13.Controls.Add(this.Out_label4);
            this.panel13.Controls.Add(this.Out_label5);
            this.panel13.Controls.Add(this.Out_label6);
            this.panel13.Controls.Add(this.Out_label7);
            this.panel13.Controls.Add(this.Out_label8);
            this.panel13.Controls.Add(this.Out_label9);
            this.panel13.Controls.Add(this.Out_label10);
            this.panel13.Controls.Add(this.Out2_label1);
            this.panel13.Controls.Add(this.Out2_label2);
            this.panel13.Controls.Add(this.Out2_label3);
            this.panel13.Controls.Add(this.Out2_label4);
            this.panel13.Controls.Add(this.Out2_label5);
            this.panel13.Controls.Add(this.Out2_label6);
            this.panel13.Controls.Add(this.Out2_label7);
            this.panel13.Controls.Add(this.Out2_label8);
            this.panel13.Controls.Add(this.Out2_label9);
            this.panel13.Controls.Add(this.Out2_label10);
            // part_DGV
            this.part_DGV.Name = "part_DGV";
            this.part_DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.part_DGV.AllowUserToAddRows = false;
            this.part_DGV.AllowUserToDeleteRows = false;
            this.part_DGV.AllowUserToResizeRows = false;
            // panel14
            this.panel14.Name = "panel14";
            this.panel14.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel14.Height = 10;
            this.panel14.Visible = false;
            this.panel35.Controls.Add(this.part_DGV);
            this.panel35.Controls.Add(this.panel14);
            // groupBox6
            this.groupBox6.Location = new System.Drawing.Point(6, 6);
            this.groupBox6.Size = new System.Drawing.Size(300, 120);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Text = "groupBox6";
            // groupBox7
            this.groupBox7.Location = new System.Drawing.Point(312, 6);
            this.groupBox7.Size = new System.Drawing.Size(300, 120);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Text = "groupBox7";
            // groupBox8
            this.groupBox8.Location = new System.Drawing.Point(6, 132);
            this.groupBox8.Size = new System.Drawing.Size(300, 120);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Text = "groupBox8";
            // groupBox9
            this.groupBox9.Location = new System.Drawing.Point(312, 132);
            this.groupBox9.Size = new System.Drawing.Size(300, 120);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Text = "groupBox9";
            // groupBox10
            this.groupBox10.Location = new System.Drawing.Point(6, 258);
            this.groupBox10.Size = new System.Drawing.Size(300, 120);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Text = "groupBox10";
            this.panel14.Controls.Add(this.groupBox6);
            this.panel14.Controls.Add(this.groupBox7);
            this.panel14.Controls.Add(this.groupBox8);
            this.panel14.Controls.Add(this.groupBox9);
            this.panel14.Controls.Add(this.groupBox10);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Text = "";
            this.panel3.Controls.Add(this.label1);
            // splitContainer8
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Panel2Collapsed = true;
            // panel22
            this.panel22.Name = "panel22";
            this.panel22.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel22.Height = 40;
            this.panel22.Visible = false;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer8);
            this.splitContainer3.Panel1.Controls.Add(this.panel22);
            // pictureBox116
            this.pictureBox116.Location = new System.Drawing.Point(6, 6);
            this.pictureBox116.Size = new System.Drawing.Size(40, 40);
            this.pictureBox116.Name = "pictureBox116";
            this.pictureBox116.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox118
            this.pictureBox118.Location = new System.Drawing.Point(52, 6);
            this.pictureBox118.Size = new System.Drawing.Size(40, 40);
            this.pictureBox118.Name = "pictureBox118";
            this.pictureBox118.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // pictureBox119
            this.pictureBox119.Location = new System.Drawing.Point(98, 6);
            this.pictureBox119.Size = new System.Drawing.Size(40, 40);
            this.pictureBox119.Name = "pictureBox119";
            this.pictureBox119.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox119.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel22.Controls.Add(this.pictureBox116);
            this.panel22.Controls.Add(this.pictureBox118);
            this.panel22.Controls.Add(this.pictureBox119);
            // panel17
            this.panel17.Name = "panel17";
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Panel1.Controls.Add(this.panel17);
            // splitContainer9
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Panel2Collapsed = true;
            this.splitContainer8.Panel2.Controls.Add(this.splitContainer9);
            // dataGridView2
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.ReadOnly = true;
            this.panel17.Controls.Add(this.dataGridView2);
            // chart1
            this.chart1.Name = "chart1";
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Panel1.Controls.Add(this.chart1);
            // splitContainer10
            this.splitContainer10.Name = "splitContainer10";
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.Panel2Collapsed = true;
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer10);
            // chart2
            this.chart2.Name = "chart2";
            this.chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.Panel1.Controls.Add(this.chart2);
            // chart3
            this.chart3.Name = "chart3";
            this.chart3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.Panel2.Controls.Add(this.chart3);
            // panel10
            this.panel10.Name = "panel10";
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Panel2.Controls.Add(this.panel10);
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.Modbus1_time.Interval = 500;
            this.timer10.Interval = 100;
            this.timer11.Interval = 100;
            this.timer2.Interval = 100;
            this.timer6.Interval = 100;
            this.timer9.Interval = 100;
            this.toolTip1.SetToolTip(this.pic_TB1, "連線 Connect");
            this.toolTip1.SetToolTip(this.pic_TB2, "新增資料 New");
            this.toolTip1.SetToolTip(this.pic_TB3, "開啟 Open");
            this.toolTip1.SetToolTip(this.pic_TB4, "儲存 Save");
            this.toolTip1.SetToolTip(this.pic_TB5, "複製 Copy");
            this.toolTip1.SetToolTip(this.pic_TB6, "貼上 Paste");
            this.toolTip1.SetToolTip(this.pic_TB7, "點讀取 Read points");
            this.toolTip1.SetToolTip(this.pic_TB8, "參數讀取 Read parameters");
            this.toolTip1.SetToolTip(this.pic_TB9, "點回寫 Write points");
            this.toolTip1.SetToolTip(this.pic_TB10, "參數回寫 Write parameters");
            this.toolTip1.SetToolTip(this.pic_TB11, "全部回寫 Write all");
            this.toolTip1.SetToolTip(this.pic_TB12, "單位 Unit mm/pulse");
            this.toolTip1.SetToolTip(this.pic_TB13, "連線終止 Disconnect");
            this.toolStrip1.Visible = false;
            this.pic_TB1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.pic_TB13.Click += new System.EventHandler(this.pic_TB13_Click);
            this.Modbus1_time.Tick += new System.EventHandler(this.Modbus1_time_Tick);
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            this.timer6.Tick += new System.EventHandler(this.timer6_Tick);
            this.timer9.Tick += new System.EventHandler(this.timer9_Tick);
            this.timer10.Tick += new System.EventHandler(this.timer10_Tick);
            this.timer11.Tick += new System.EventHandler(this.timer11_Tick);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.hScrollBar6.Maximum = 1000;
            this.hScrollBar7.Maximum = 1000;
            this.pic_TB4.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.point_DGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.point_DGV_CellEndEdit);
            this.part_DGV.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.part_DGV_CellEndEdit);
            this.pic_TB7.Click += new System.EventHandler(this.pic_TB7_Click);
            this.pic_TB8.Click += new System.EventHandler(this.pic_TB7_Click);
            this.pic_TB9.Click += new System.EventHandler(this.pic_TB9_Click);
            this.pic_TB10.Click += new System.EventHandler(this.pic_TB10_Click);
            this.pic_TB11.Click += new System.EventHandler(this.pic_TB11_Click);
            this.pic_TB5.Click += new System.EventHandler(this.複製ToolStripMenuItem_Click);
            this.pic_TB6.Click += new System.EventHandler(this.貼上ToolStripMenuItem_Click);
            this.pic_TB12.Click += new System.EventHandler(this.toolStripButton11_Click);
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            this.複製ToolStripMenuItem.Click += new System.EventHandler(this.複製ToolStripMenuItem_Click);
            this.複製ToolStripMenuItem1.Click += new System.EventHandler(this.複製ToolStripMenuItem1_Click);
            this.貼上ToolStripMenuItem.Click += new System.EventHandler(this.貼上ToolStripMenuItem_Click);
            this.point_DGV.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.point_DGV_CellEnter);
            this.point_DGV.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.hScrollBar6.ValueChanged += new System.EventHandler(this.hScrollBar6_ValueChanged);
            this.hScrollBar7.ValueChanged += new System.EventHandler(this.hScrollBar7_ValueChanged);
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.numericUpDown2.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            this.pictureBox70.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox72.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox73.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox74.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox75.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox76.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox77.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox78.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox79.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox80.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox81.Click += new System.EventHandler(this.Tab_Click);
            this.pictureBox116.Click += new System.EventHandler(this.pictureBox116_Click);
            this.pictureBox118.Click += new System.EventHandler(this.pictureBox118_Click);
            this.pictureBox119.Click += new System.EventHandler(this.pictureBox119_Click);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton2, this.toolStripButton3, this.toolStripButton11 });
            this.toolStripButton2.Text = "新增資料 New";
            this.toolStripButton3.Text = "開啟 Open";
            this.toolStripButton11.Text = "mm";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.State, this.progressBar1 });
            this.State.Spring = true;
            this.State.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.複製ToolStripMenuItem, this.貼上ToolStripMenuItem });
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.複製ToolStripMenuItem1 });
            this.mode.Name = "mode";
            this.mode.HeaderText = "mode";
            this.mode.Items.AddRange(new object[] { "00:INC", "01:ABS", "02:ORG", "03:+TSL", "04:-TSL" });
            this.point_DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { new System.Windows.Forms.DataGridViewTextBoxColumn() { Name = "no" }, this.mode });
            this.part_DGV.ColumnCount = 5;
            this.part_DGV.Columns[0].HeaderText = "位址 Address";
            this.part_DGV.Columns[1].HeaderText = "名稱 Name";
            this.part_DGV.Columns[2].HeaderText = "說明 Description";
            this.part_DGV.Columns[3].HeaderText = "範圍 Range";
            this.part_DGV.Columns[4].HeaderText = "設定值 Value";
            this.part_DGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.chart1.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            this.chart2.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            this.chart3.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea("ChartArea1"));
            this.ClientSize = new System.Drawing.Size(1280, 820);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Name = "Form1";
            this.Text = "TC100";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.pic_TB2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.pic_TB3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.pictureBox90.MouseEnter += new System.EventHandler(this.pictureBox90_MouseEnter);
            this.pictureBox90.MouseLeave += new System.EventHandler(this.pictureBox90_MouseLeave);
            this.pictureBox90.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox90_MouseUp);
            this.label116.DoubleClick += new System.EventHandler(this.label116_DoubleClick);
            this.label95.DoubleClick += new System.EventHandler(this.label95_DoubleClick);
            this.panel11.DoubleClick += new System.EventHandler(this.panel11_DoubleClick);
            this.button7.Click += new System.EventHandler(this.button7_Click);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox142)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox137)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_TB1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_value2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_value1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_Speed2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.move_Speed1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Jog_Speed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.INCHING_value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.point_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.part_DGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            this.splitContainer13.Panel2.ResumeLayout(false);
            this.splitContainer13.Panel2.PerformLayout();
            this.sp1.Panel1.ResumeLayout(false);
            this.sp1.Panel1.PerformLayout();
            this.sp1.Panel2.ResumeLayout(false);
            this.sp1.Panel2.PerformLayout();
            this.sp2.Panel1.ResumeLayout(false);
            this.sp2.Panel1.PerformLayout();
            this.sp2.Panel2.ResumeLayout(false);
            this.sp2.Panel2.PerformLayout();
            this.sp3.Panel1.ResumeLayout(false);
            this.sp3.Panel1.PerformLayout();
            this.sp3.Panel2.ResumeLayout(false);
            this.sp3.Panel2.PerformLayout();
            this.sp4.Panel1.ResumeLayout(false);
            this.sp4.Panel1.PerformLayout();
            this.sp4.Panel2.ResumeLayout(false);
            this.sp4.Panel2.PerformLayout();
            this.panel24.ResumeLayout(false);
            this.panel24.PerformLayout();
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel28.PerformLayout();
            this.panel27.ResumeLayout(false);
            this.panel27.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.panel41.ResumeLayout(false);
            this.panel41.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel35.ResumeLayout(false);
            this.panel35.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.panel22.ResumeLayout(false);
            this.panel22.PerformLayout();
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.Panel2.PerformLayout();
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            this.splitContainer9.Panel2.PerformLayout();
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            this.splitContainer10.Panel2.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox in_checkBox13;
        private System.Windows.Forms.CheckBox in_checkBox14;
        private System.Windows.Forms.CheckBox in_checkBox2;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridView part_DGV;
        private System.Windows.Forms.DataGridView point_DGV;
        private System.Windows.Forms.DataGridViewComboBoxColumn mode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.HScrollBar hScrollBar3;
        private System.Windows.Forms.HScrollBar hScrollBar4;
        private System.Windows.Forms.HScrollBar hScrollBar6;
        private System.Windows.Forms.HScrollBar hScrollBar7;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.NumericUpDown INCHING_value;
        private System.Windows.Forms.NumericUpDown Jog_Speed;
        private System.Windows.Forms.NumericUpDown move_Speed1;
        private System.Windows.Forms.NumericUpDown move_Speed2;
        private System.Windows.Forms.NumericUpDown move_value1;
        private System.Windows.Forms.NumericUpDown move_value2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pic_TB1;
        private System.Windows.Forms.PictureBox pic_TB12;
        private System.Windows.Forms.PictureBox pic_TB13;
        private System.Windows.Forms.PictureBox pic_TB2;
        private System.Windows.Forms.PictureBox pic_TB3;
        private System.Windows.Forms.PictureBox pic_TB4;
        private System.Windows.Forms.PictureBox pic_TB5;
        private System.Windows.Forms.PictureBox pic_TB6;
        private System.Windows.Forms.PictureBox pictureBox103;
        private System.Windows.Forms.PictureBox pictureBox124;
        private System.Windows.Forms.PictureBox pictureBox132;
        private System.Windows.Forms.PictureBox pictureBox135;
        private System.Windows.Forms.PictureBox pictureBox137;
        private System.Windows.Forms.PictureBox pictureBox142;
        private System.Windows.Forms.PictureBox pictureBox22;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.PictureBox pictureBox31;
        private System.Windows.Forms.PictureBox pictureBox35;
        private System.Windows.Forms.PictureBox pictureBox45;
        private System.Windows.Forms.PictureBox pictureBox46;
        private System.Windows.Forms.PictureBox pictureBox47;
        private System.Windows.Forms.PictureBox pictureBox68;
        private System.Windows.Forms.PictureBox pictureBox69;
        private System.Windows.Forms.PictureBox pictureBox70;
        private System.Windows.Forms.PictureBox pictureBox71;
        private System.Windows.Forms.PictureBox pictureBox72;
        private System.Windows.Forms.PictureBox pictureBox73;
        private System.Windows.Forms.PictureBox pictureBox74;
        private System.Windows.Forms.PictureBox pictureBox75;
        private System.Windows.Forms.PictureBox pictureBox76;
        private System.Windows.Forms.PictureBox pictureBox77;
        private System.Windows.Forms.PictureBox pictureBox78;
        private System.Windows.Forms.PictureBox pictureBox79;
        private System.Windows.Forms.PictureBox pictureBox80;
        private System.Windows.Forms.PictureBox pictureBox81;
        private System.Windows.Forms.PictureBox pictureBox85;
        private System.Windows.Forms.PictureBox pictureBox86;
        private System.Windows.Forms.PictureBox pictureBox87;
        private System.Windows.Forms.PictureBox pictureBox88;
        private System.Windows.Forms.PictureBox pictureBox89;
        private System.Windows.Forms.PictureBox pictureBox90;
        private System.Windows.Forms.PictureBox pictureBox93;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Timer Modbus1_time;
        private System.Windows.Forms.Timer timer10;
        private System.Windows.Forms.Timer timer11;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer6;
        private System.Windows.Forms.Timer timer9;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripMenuItem 複製ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 複製ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 貼上ToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripStatusLabel State;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label Out2_label1;
        private System.Windows.Forms.Label Out2_label10;
        private System.Windows.Forms.Label Out2_label2;
        private System.Windows.Forms.Label Out2_label3;
        private System.Windows.Forms.Label Out2_label4;
        private System.Windows.Forms.Label Out2_label5;
        private System.Windows.Forms.Label Out2_label6;
        private System.Windows.Forms.Label Out2_label7;
        private System.Windows.Forms.Label Out2_label8;
        private System.Windows.Forms.Label Out2_label9;
        private System.Windows.Forms.Label Out_label1;
        private System.Windows.Forms.Label Out_label10;
        private System.Windows.Forms.Label Out_label2;
        private System.Windows.Forms.Label Out_label3;
        private System.Windows.Forms.Label Out_label4;
        private System.Windows.Forms.Label Out_label5;
        private System.Windows.Forms.Label Out_label6;
        private System.Windows.Forms.Label Out_label7;
        private System.Windows.Forms.Label Out_label8;
        private System.Windows.Forms.Label Out_label9;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox in_checkBox1;
        private System.Windows.Forms.CheckBox in_checkBox10;
        private System.Windows.Forms.CheckBox in_checkBox11;
        private System.Windows.Forms.CheckBox in_checkBox12;
        private System.Windows.Forms.CheckBox in_checkBox3;
        private System.Windows.Forms.CheckBox in_checkBox4;
        private System.Windows.Forms.CheckBox in_checkBox5;
        private System.Windows.Forms.CheckBox in_checkBox6;
        private System.Windows.Forms.CheckBox in_checkBox7;
        private System.Windows.Forms.CheckBox in_checkBox8;
        private System.Windows.Forms.CheckBox in_checkBox9;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.PictureBox pic_TB10;
        private System.Windows.Forms.PictureBox pic_TB11;
        private System.Windows.Forms.PictureBox pic_TB7;
        private System.Windows.Forms.PictureBox pic_TB8;
        private System.Windows.Forms.PictureBox pic_TB9;
        private System.Windows.Forms.PictureBox pictureBox116;
        private System.Windows.Forms.PictureBox pictureBox118;
        private System.Windows.Forms.PictureBox pictureBox119;
        private System.Windows.Forms.PictureBox pictureBox43;
        private System.Windows.Forms.PictureBox pictureBox44;
        private System.Windows.Forms.SplitContainer sp1;
        private System.Windows.Forms.SplitContainer sp2;
        private System.Windows.Forms.SplitContainer sp3;
        private System.Windows.Forms.SplitContainer sp4;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
