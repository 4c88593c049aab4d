using System;
using System.Drawing;
using System.Windows.Forms;
using TelbeVia;

namespace XC100
{
    /// <summary>
    /// 新增資料 - model choice for a new parameter file. Series, model, stroke and lead come from
    /// the release's Apollo file; OK turns the choices into the public parameter strings that
    /// New_data_rule writes into the tables and sets yesorno. Cancel or closing leaves yesorno
    /// false.
    /// </summary>
    public class Form8 : Form
    {
        public Form1 FM1 = null;
        public int Software_Mode = 0;
        public bool yesorno;
        // Change_Par stays 0: there are no gain data to take 0100h to 0105h from, so
        // New_data_rule keeps the template's gains and Par_0100h..Par_0105h are not read.
        public int Change_Par = 0;
        public string save_name2;
        public string Model, Motor_Type, Lead, Encoder_num, PulseDen, Wavenumber;
        public string SelCommand, MoveDir, PlusSoftLimit, PulseNum, OrgMode, OrgOffset, Homing_method;
        public string ElectroGearNum, ElectroGearDen, SelComPulse, FullCountValue;
        public string TOP_Model_1, TOP_Model_3, TOP_Model_4, TOP_Model_5, TOP_Model_6, TOP_Model_7, TOP_Model_8;
        public string Maintenance_cycles = "100000";
        public string Par_0100h, Par_0101h, Par_0102h, Par_0103h, Par_0104h, Par_0105h;
        // BaudRate 1 and Protocol 0, the pair written when there is no gripper stop.
        public string Par_0A00h = "1";
        public string Par_0A04h = "0";

        Config config = new Config();
        Apollos apollos;
        // The Apollo record of the chosen model and stroke; its index is TOP_Model_1.
        Apollo apollo;
        int apolloIndex;

        private ComboBox seriesComboBox, modelComboBox, strokeComboBox, leadComboBox;
        private ComboBox motorDirectionComboBox, moveDirectionComboBox, homingComboBox, commandComboBox;
        private TextBox nameTextBox;
        private Button okButton, cancelButton;

        public Form8()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Text = "新增資料 New data";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(340, 345);
            int y = 12;
            seriesComboBox = AddRow("系列 Series", ref y);
            modelComboBox = AddRow("型號 Model", ref y);
            strokeComboBox = AddRow("行程 Stroke (mm)", ref y);
            leadComboBox = AddRow("導程 Lead (mm)", ref y);
            motorDirectionComboBox = AddRow("馬達方向 Motor direction", ref y);
            moveDirectionComboBox = AddRow("原點方向 Home direction", ref y);
            homingComboBox = AddRow("原點方式 Homing method", ref y);
            commandComboBox = AddRow("控制方式 Command", ref y);
            this.Controls.Add(new Label { Text = "檔名 File name", Location = new Point(12, y + 3), AutoSize = true });
            nameTextBox = new TextBox { Location = new Point(170, y), Width = 155 };
            this.Controls.Add(nameTextBox);
            y += 40;
            okButton = new Button { Text = "OK", Location = new Point(150, y), Width = 85 };
            cancelButton = new Button { Text = "Cancel", Location = new Point(240, y), Width = 85 };
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Click += new EventHandler(cancelButton_Click);
            this.Controls.Add(okButton);
            this.Controls.Add(cancelButton);
            this.AcceptButton = okButton;
            this.CancelButton = cancelButton;
            motorDirectionComboBox.Items.AddRange(config.MOTOR_DIRECTION_TXT);
            moveDirectionComboBox.Items.AddRange(new object[] { "正方向 Positive", "負方向 Negative" });
            homingComboBox.Items.AddRange(new object[] { "扭力 Torque", "感測器 Sensor" });
            commandComboBox.Items.AddRange(new object[] { "IO", "Pulse CW/CCW", "Pulse PULSE/DIR", "Pulse A/B phase" });
            seriesComboBox.SelectedIndexChanged += new EventHandler(seriesComboBox_SelectedIndexChanged);
            modelComboBox.SelectedIndexChanged += new EventHandler(modelComboBox_SelectedIndexChanged);
            strokeComboBox.SelectedIndexChanged += new EventHandler(strokeComboBox_SelectedIndexChanged);
            this.Load += new EventHandler(Form8_Load);
        }

        private ComboBox AddRow(string text, ref int y)
        {
            this.Controls.Add(new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true });
            ComboBox comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(170, y), Width = 155 };
            this.Controls.Add(comboBox);
            y += 32;
            return comboBox;
        }

        /// <summary>
        /// FM1 must be set before the form loads: its Release_XC100 (set to the current release by
        /// toolStripButton2_Click) names the Apollo folder. Selecting the first series starts the
        /// series, model, stroke cascade that fills the lead list.
        /// </summary>
        private void Form8_Load(object sender, EventArgs e)
        {
            apollos = new Apollos((int)Config.MACHINE_SYSTEM.SingleAxis, FM1.Release_XC100);
            foreach (string series in apollos.series)
            {
                seriesComboBox.Items.Add(series);
            }
            // Defaults as in TC100: motor direction M, homing to the negative side by torque, IO.
            motorDirectionComboBox.SelectedIndex = 1;
            moveDirectionComboBox.SelectedIndex = 1;
            homingComboBox.SelectedIndex = 0;
            commandComboBox.SelectedIndex = 0;
            seriesComboBox.SelectedIndex = 0;
        }

        private void seriesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            modelComboBox.Items.Clear();
            foreach (Apollo a in apollos.apollos)
            {
                // Models are listed without the stroke suffix after "-", once each.
                string name = a.model.Split('-')[0];
                if (a.model.StartsWith(seriesComboBox.Text) && !modelComboBox.Items.Contains(name))
                {
                    modelComboBox.Items.Add(name);
                }
            }
            modelComboBox.SelectedIndex = 0;
        }

        private void modelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            strokeComboBox.Items.Clear();
            foreach (Apollo a in apollos.apollos)
            {
                if (a.model.Split('-')[0] == modelComboBox.Text)
                {
                    // A model whose records carry the stroke in the name ("AB12-300") lists those
                    // strokes; any other model has its one stroke.
                    if (a.strokes != null)
                    {
                        strokeComboBox.Items.AddRange(a.strokes);
                    }
                    else
                    {
                        strokeComboBox.Items.Add(a.stroke);
                    }
                    break;
                }
            }
            strokeComboBox.SelectedIndex = 0;
        }

        private void strokeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model = modelComboBox.Text;
            if (apollos.apollos.Exists(a => a.model == Model + "-" + strokeComboBox.Text))
            {
                Model = Model + "-" + strokeComboBox.Text;
            }
            apolloIndex = apollos.apollos.FindIndex(a => a.model == Model);
            apollo = apollos.apollos[apolloIndex];
            leadComboBox.Items.Clear();
            leadComboBox.Items.AddRange(apollo.leads);
            leadComboBox.SelectedIndex = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            save_name2 = nameTextBox.Text;
            Lead = leadComboBox.Text;
            Encoder_num = apollo.encoder.ToString();
            PulseDen = apollo.pulseDen.ToString();
            Wavenumber = apollo.wavenumber;
            Motor_Type = apollo.motorType;
            // The controller stores the model as its record number in the Apollo file.
            TOP_Model_1 = apolloIndex.ToString();
            // The motor direction is stored as its index in MOTOR_DIRECTION_TXT (0 BC, 1 M, ...).
            TOP_Model_5 = motorDirectionComboBox.SelectedIndex.ToString();
            TOP_Model_6 = "0";
            TOP_Model_7 = "0";
            TOP_Model_8 = "0";

            // Stroke and lead in hundredths: stroke 150.25 gives 15025, split into TOP_Model_3
            // "150" and TOP_Model_4 "25"; lead 5 gives PulseNum 500.
            int xx = (int)(decimal.Parse(strokeComboBox.Text) * 100);
            PlusSoftLimit = xx.ToString();
            TOP_Model_3 = (xx / 100).ToString();
            TOP_Model_4 = (xx % 100).ToString();
            PulseNum = ((int)(decimal.Parse(Lead) * 100)).ToString();
            FullCountValue = PulseNum;

            // Homing: by torque 2 (positive) or 3 (negative), by sensor 6 or 7, with no offset.
            bool positive = moveDirectionComboBox.SelectedIndex == 0;
            Homing_method = homingComboBox.SelectedIndex == 0 ? "Torque" : "Sensor";
            if (Homing_method == "Torque")
            {
                OrgMode = positive ? "2" : "3";
            }
            else
            {
                OrgMode = positive ? "6" : "7";
            }
            OrgOffset = "0";
            // M and BC keep positive as MoveDir 1; BL, BR, BM and BW invert it.
            string motorDirection = motorDirectionComboBox.Text;
            bool straight = motorDirection == "M" || motorDirection == "BC";
            MoveDir = positive == straight ? "1" : "0";

            if (commandComboBox.SelectedIndex == 0)
            {
                SelCommand = "1";
            }
            else
            {
                // Pulse command: one pulse per unit, the electronic gear turns the encoder count
                // per lead into pulses; A/B phase counts four edges per pulse.
                int edges = commandComboBox.SelectedIndex == 3 ? 4 : 1;
                SelCommand = "0";
                PulseNum = "1";
                PulseDen = edges.ToString();
                ElectroGearNum = (int.Parse(Encoder_num) / 10).ToString();
                ElectroGearDen = (float.Parse(Lead) * 10 * edges).ToString();
                SelComPulse = (commandComboBox.SelectedIndex - 1).ToString();
            }
            yesorno = true;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
