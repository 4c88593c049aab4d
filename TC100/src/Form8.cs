/*
 * Borderless WinForms dialog where the user picks an actuator series, model, stroke, lead, motor
 * direction and homing options, and the form turns those choices into public string parameters.
 * Form8_Load reads one of three Apollo .prx files chosen by Software_Mode, keeps the model names
 * in ModelList and the raw tokens in bb1, and then fills the series list. Selecting a series sets
 * off a chain: the model, stroke and lead handlers each reload limits and lists from bb1. A
 * read-only grid mirrors the current choices, and every handler writes to a fixed row index, so
 * the row order built in Form8_Load and seriesComboBox_SelectedIndexChanged must stay the same. An
 * optional optimized-save mode narrows the lists to rows found through SearchZeusDataController
 * and copies values from the matched row. Clicking the confirm image computes the homing,
 * direction and pulse parameters for the active release identifier, sets yesorno and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;
using System.Text.RegularExpressions;

namespace TC100

{
    /// <summary>
    /// Keeps all dialog state in fields: the parsed model table (bb1, ModelList), the optional
    /// query data (zeusData, controller) and the public result strings that pictureBox1_Click fills
    /// before closing. FM1 must be set before the form loads, because reading FM1.Release_TC100 is
    /// the first step of Form8_Load.
    /// </summary>
    public class Form8 : Form
    {
        /// <summary>
        /// Release identifiers compared with Release_TC100 throughout the form. Ver1 takes the
        /// maximum stroke of each model from the .prx file. Ver2, Ver3 and Ver4 share a wide stroke
        /// cap and longer series lists, and they differ in homing offsets and in which panels are
        /// shown.
        /// </summary>
        private string Ver1 = "TC100_01.01";
        private string Ver2 = "TC100_02.16";
        private string Ver3 = "TC100_02.22";
        private string Ver4 = "TC100_02.27";
        /// <summary>
        /// Owning Form1. It supplies Release_TC100 at load time and provides the gripper-direction
        /// lookup used for Software_Mode 1 in Ver2 to Ver4.
        /// </summary>
        public Form1 FM1 = null;
        /// <summary>
        /// Copied from FM1 in Form8_Load. It picks the .prx folder and every version branch below;
        /// a value that matches none of Ver1 to Ver4 skips all the version-specific visibility,
        /// stroke-maximum and series-list steps.
        /// </summary>
        string Release_TC100 = "";
        public string Maintenance_cycles = "100000";
        /// <summary>
        /// Takes the values 0, 1 or 2. It picks Apollo1, Apollo2 or Apollo3.prx, the series codes
        /// offered and which controls are shown. Mode 1 hides the pulse option, the weight input,
        /// sensor homing and the motor-direction box, and keeps the motor direction at index 1.
        /// </summary>
        public int Software_Mode = 0;
        Config config = new Config();
        /// <summary>
        /// All rows returned by controller.ReadAll(). They are read by the column names 型號, 導程 and
        /// 馬達方向 to filter the series, model, lead and direction lists, and only while
        /// isBestSaveCheckBox_OPEN is checked.
        /// </summary>
        private DataTable zeusData;
        /// <summary>
        /// Created in ReadZeus during Form8_Load. Both query methods, SearchZeusSaveData and
        /// SearchZeusSaveData_MaximumLoad, call it.
        /// </summary>
        SearchZeusDataController controller;
        /// <summary>
        /// Model names in .prx order. An entry's position is the record index yy used to address
        /// bb1, so the list order must match the file. Models that come in several strokes appear
        /// as name-stroke entries, which the handlers split on '-'.
        /// </summary>
        System.Collections.Generic.List<string> ModelList = new System.Collections.Generic.List<string>();
        int first_select = 0;
        /// <summary>
        /// Set to 1 only when SearchZeusSaveData fills Par_0802h and Par_0100h to Par_0105h;
        /// otherwise it keeps its initial 0.
        /// </summary>
        public int Change_Par = 0;
        /// <summary>
        /// Per-record values read from bb1 at offsets 25, 27, 29 and 31 each time a model or stroke
        /// is chosen. Encoder_num is later parsed as an int for ElectroGearNum, and the pulse
        /// branches overwrite PulseDen.
        /// </summary>
        public string Encoder_num = "";
        public string PulseDen = "";
        public string Wavenumber = "";
        public string Motor_Type = "";
        /// <summary>
        /// Lookup key matched exactly against ModelList entries. It holds the plain model name, or
        /// model-stroke for CHS2, CHB2 and CHB6; for example, CHS2 with stroke 50 gives CHS2-50.
        /// Its position in ModelList becomes TOP_Model_1 and the bb1 record index.
        /// </summary>
        public string Model = "";

        /// <summary>
        /// Tokens of the loaded .prx text, produced by turning line breaks into '=' and splitting
        /// on '='. Index 1 holds the model count and index 3 holds the token stride a2 of one model
        /// record. Each record's fields sit at odd offsets 5 to 31 from its start, yy*a2.
        /// </summary>
        private string[] bb1;
        /// <summary>
        /// Lead choices for the current record: the token at offset 23 split on commas. Only the
        /// first a3 entries are listed, where a3 comes from offset 21.
        /// </summary>
        private string[] bb2;
        private DataTable Zeus;
        /// <summary>
        /// Set to true only at the end of pictureBox1_Click. Closing through the title-bar image or
        /// button2 leaves it false.
        /// </summary>
        public bool yesorno;
        /// <summary>
        /// Public result strings written by pictureBox1_Click, most of them numbers in text form. A
        /// branch that matches no case leaves its field unchanged, which means null on first use.
        /// </summary>
        public string SelCommand;
        public string MoveDir;
        public string PlusSoftLimit;
        public string PulseNum;
        public string OrgMode;
        public string OrgData;
        /// <summary>
        /// TOP_Model_1 is the model's index in ModelList. TOP_Model_3 and TOP_Model_4 split the
        /// stroke times 100 into its leading digits and its last two digits. TOP_Model_5 is the
        /// motor-direction index, TOP_Model_6 is set to "0", and TOP_Model_7 and TOP_Model_8 come
        /// from comboBox4 to comboBox8.
        /// </summary>
        public string TOP_Model_1;
        public string Lead;
        public string TOP_Model_3;
        public string TOP_Model_4;
        public string TOP_Model_5;
        public string TOP_Model_6;
        public string TOP_Model_7;
        public string TOP_Model_8;
        public string ElectroGearNum;
        public string ElectroGearDen;
        public string SelComPulse;
        public string FullCountValue;
        public string OrgOffset;
        public string Homing_method;
        /// <summary>
        /// Par_0802h and Par_0100h to Par_0105h are filled only from the optimized-save query row.
        /// Par_0A00h and Par_0A04h encode the gripper-stop choice: 3 and 1 for Yes, 1 and 0 for No.
        /// </summary>
        public string Par_0802h;
        public string Par_0100h;
        public string Par_0101h;
        public string Par_0102h;
        public string Par_0103h;
        public string Par_0104h;
        public string Par_0105h;
        public string Par_0A00h;
        public string Par_0A04h;
        /// <summary>
        /// Window position and press point, saved by panel6_MouseDown and updated by
        /// panel6_MouseMove while the borderless form is dragged.
        /// </summary>
        private int nOldWndLeft;
        private int nOldWndTop;
        private int nClickX;
        private int nClickY;

        /// <summary>
        /// Read-only summary grid whose cells the handlers address by index. The rows are: 0
        /// label1, 1 model, 2 motor direction, 3 weight, 4 IO or pulse type, 5 stroke, 6 lead, 7
        /// homing method, 8 moving direction, 9 origin sensor, and 10 the joined comboBox4 to
        /// comboBox7 code.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton IORadiobutton;
        private System.Windows.Forms.RadioButton PulseRadiobutton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox leadComboBox;
        private System.Windows.Forms.ComboBox motorDirectionComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton DirRadiobutton;
        private System.Windows.Forms.RadioButton CWRadiobutton;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton ABRadiobutton;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox useDirectionComboBox;
        private System.Windows.Forms.NumericUpDown weightNumericUpDown;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton13;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.PictureBox pictureBox97;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.ComboBox modelComboBox;
        private System.Windows.Forms.ComboBox seriesComboBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox strokeComboBox;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.RadioButton isBestSaveCheckBox_CLOSE;
        private System.Windows.Forms.RadioButton isBestSaveCheckBox_OPEN;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.NumericUpDown Positive_US;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; all data loading waits for the Load event. FM1 and
        /// Software_Mode must therefore be set before the form is shown.
        /// </summary>
        public Form8()

        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks up a string by key in the TC100.LanguagePack resources for the current UI culture,
        /// creating a new ResourceManager on each call. ResourceManager.GetString returns null when
        /// the key is missing.
        /// </summary>
        private string Language_Change(string n)

        {
            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("TC100.LanguagePack", System.Reflection.Assembly.GetExecutingAssembly());
            n = resManager.GetString(n);
            return n;
        }

        /// <summary>
        /// Uses the same resource set as Language_Change, but returns the object stored under
        /// strIMGID cast to Image. It supplies the confirm button's two states, the series pictures
        /// and the ad1 fallback picture.
        /// </summary>
        private Image LoadResourcImg(string strIMGID) // 資源檔讀取pic
        {
            System.Resources.ResourceManager resManager = new System.Resources.ResourceManager("TC100.LanguagePack", System.Reflection.Assembly.GetExecutingAssembly());
            return (Image)resManager.GetObject(strIMGID);
        }

        /// <summary>
        /// Runs once at load and prepares everything the later handlers depend on. In order: the
        /// grid rows, the parsed .prx table, the first record's limits, the query data,
        /// version-specific visibility, and finally the series list, whose selection sets off the
        /// model, stroke and lead chain.
        /// </summary>
        private void Form8_Load(object sender, EventArgs e)
        {
            Release_TC100 = FM1.Release_TC100;
            pictureBox1.Image = LoadResourcImg("確定");
            // The rows must exist before any SelectedIndex assignment below, because those
            // assignments raise handlers that write into Rows[n] by index. Row 10 starts with no
            // value.
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(Language_Change("Form8_1"), label1.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_2"), modelComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_3"), motorDirectionComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_4"), weightNumericUpDown.Value.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_5"), IORadiobutton.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_6"), Positive_US.Value.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_7"), leadComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_8"), radioButton8.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_9"), radioButton3.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_13"), radioButton10.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_10"));
            string txtString = "";
            // Only modes 0, 1 and 2 load a file, each its own Apollo file under the release
            // folder; for example, mode 1 reads ./TC100/PRX/Apollo/<Release_TC100>/Apollo2.prx.
            if (Software_Mode == 0)
            {
                Form1.StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo1.prx", ref txtString);
            }
            else if (Software_Mode == 1)
            {
                Form1.StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo2.prx", ref txtString);
            }
            else if (Software_Mode == 2)
            {
                Form1.StringRead("./TC100/PRX/Apollo/" + Release_TC100 + "/Apollo3.prx", ref txtString);
            }
            // Replacing the line breaks with '=' lets a single Split produce one flat token list.
            // With one key=value pair per line, the value of the n-th line lands at index 2n+1,
            // which is why every read below uses an odd index.
            bb1 = txtString.Replace("\r\n", "=").Split('=');
            // Collects each record's name from token yy*a2+5. For example, with a2 = 30, record
            // 0's name is token 5 and record 2's name is token 65.
            string[] newstrs = new string[Int32.Parse(bb1[1])];
            int a2 = Int32.Parse(bb1[3]);
            for (int model = 0; model <= Int32.Parse(bb1[1]) - 1; model++)
            {
                newstrs[model] = bb1[model * a2 + 5];
                ModelList.Add(newstrs[model]);
            }
            // The form starts on record 0, so the first model's weight range, stroke range,
            // default stroke and leads fill the controls until a model is chosen.
            int modelSelectedItem = 0;
            weightNumericUpDown.Maximum = Int32.Parse(bb1[modelSelectedItem * a2 + 7]);
            weightNumericUpDown.Minimum = Int32.Parse(bb1[modelSelectedItem * a2 + 9]);
            // Ver1 takes the stroke maximum from offset 15 of the record; minimum and default come
            // from offsets 17 and 19 in every release.
            if (Release_TC100 == Ver1)
            {
                Positive_US.Maximum = decimal.Parse(bb1[modelSelectedItem * a2 + 15]);
            }
            // 之後v2修改最大行程為幾米
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // 2147483647 / 100 gives 21474836.47 as a decimal. pictureBox1_Click multiplies
                // the stroke by 100 and casts the result to int, and this cap keeps that product
                // inside the int range.
                Positive_US.Maximum = (decimal)int.MaxValue / 100;
            }
            Positive_US.Minimum = decimal.Parse(bb1[modelSelectedItem * a2 + 17]);
            Positive_US.Text = bb1[modelSelectedItem * a2 + 19];
            // a3 is the number of leads to list. Assigning SelectedIndex 0 afterwards raises
            // leadComboBox_SelectedIndexChanged, which writes the lead into grid row 6.
            int a3 = Int32.Parse(bb1[modelSelectedItem * a2 + 21]);
            bb2 = bb1[modelSelectedItem * a2 + 23].Replace("\r\n", ",").Split(',');
            leadComboBox.Text = bb2[0];
            for (int ii = 0; ii <= a3 - 1; ii++)
            {
                leadComboBox.Items.Add(bb2[ii]);
            }
            leadComboBox.SelectedIndex = 0;
            // Index 1 is the default motor direction here and in most later resets. With optimized
            // save off, these assignments only update grid rows, plus the moving-direction labels
            // in Ver1.
            motorDirectionComboBox.SelectedIndex = 1;
            useDirectionComboBox.SelectedIndex = 0;
            // Loads the query data before the series selection at the end of Load. The earlier
            // handlers read zeusData only in optimized mode, which starts off because
            // isBestSaveCheckBox_CLOSE is checked initially.
            ReadZeus();
            // These four values follow record 0 until modelComboBox or strokeComboBox reloads them
            // for the chosen record.
            Encoder_num = bb1[modelSelectedItem * a2 + 25];
            PulseDen = bb1[modelSelectedItem * a2 + 27];
            Wavenumber = bb1[modelSelectedItem * a2 + 29];
            Motor_Type = bb1[modelSelectedItem * a2 + 31];
            // The origin-sensor row (label21, panel8) starts hidden and is shown only for Ver2 to
            // Ver4. panel12, which holds the optimized-save options, is shown only for Ver3 and
            // Ver4, and the model handler narrows that further.
            label21.Visible = false;
            panel8.Visible = false;
            // 1.0版機型相關資料
            if (Release_TC100 == Ver1)
            {
                panel12.Visible = false;
                // In Ver1, modes 0 and 2 show the pulse option, weight input, sensor homing and
                // motor-direction box; mode 1 hides them.
                if (Software_Mode == 0)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                }
                else if (Software_Mode == 1)
                {
                    PulseRadiobutton.Visible = false;
                    label4.Visible = false;
                    weightNumericUpDown.Visible = false;
                    label12.Visible = false;
                    radioButton7.Visible = false;
                    label9.Visible = false;
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = false;
                }
                else if (Software_Mode == 2)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = true;
                    // Ver1 mode 2 also blanks label7 and label8.
                    label7.Text = ""; // 船型連歷史
                    label8.Text = ""; // 船型連歷史
                }
            }
            // 2.0版機型相關資料 : 船型無回原點方式參數 ==>> 船型1 回原點模式-9
            else if (Release_TC100 == Ver2)
            {
                panel12.Visible = false;
                label21.Visible = true;
                panel8.Visible = true;
                // Ver2 adds the origin-sensor choice radioButton10 to the set of controls shown or
                // hidden per mode. Mode 1, which pictureBox1_Click always treats as having no
                // origin sensor, hides it.
                if (Software_Mode == 0)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                }
                else if (Software_Mode == 1)
                {
                    PulseRadiobutton.Visible = false;
                    label4.Visible = false;
                    weightNumericUpDown.Visible = false;
                    label12.Visible = false;
                    radioButton7.Visible = false;
                    radioButton10.Visible = false;
                    label9.Visible = false;
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = false;
                }
                else if (Software_Mode == 2)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                }
            }
            // 2.1版機型相關資料 ==>> 船型1 回原點模式-17
            else if (Release_TC100 == Ver3)
            {
                panel12.Visible = true;
                label21.Visible = true;
                panel8.Visible = true;
                // Ver3 also switches between two ways of entering the stroke. Mode 1 shows
                // strokeComboBox, a fixed list of strokes per model, and hides the free
                // Positive_US entry; modes 0 and 2 do the reverse.
                if (Software_Mode == 0)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                    strokeComboBox.Visible = false; // 船型連歷史
                    Positive_US.Visible = true; // 船型連歷史
                }
                else if (Software_Mode == 1)
                {
                    PulseRadiobutton.Visible = false;
                    label4.Visible = false;
                    weightNumericUpDown.Visible = false;
                    label12.Visible = false;
                    radioButton7.Visible = false;
                    radioButton10.Visible = false;
                    label9.Visible = false;
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = false;
                    strokeComboBox.Visible = true; // 船型連歷史
                    Positive_US.Visible = false; // 船型連歷史
                }
                else if (Software_Mode == 2)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                    strokeComboBox.Visible = false; // 船型連歷史
                    Positive_US.Visible = true; // 船型連歷史
                }
            }
            // 船型連歷史 ==>> 2.1A版機型相關資料 ==>> 船型1 回原點模式-29
            else if (Release_TC100 == Ver4)
            {
                panel12.Visible = true;
                label21.Visible = true;
                panel8.Visible = true;
                // Ver4 applies exactly the same per-mode settings as Ver3.
                if (Software_Mode == 0)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                    strokeComboBox.Visible = false; // 船型連歷史
                    Positive_US.Visible = true; // 船型連歷史
                }
                else if (Software_Mode == 1)
                {
                    PulseRadiobutton.Visible = false;
                    label4.Visible = false;
                    weightNumericUpDown.Visible = false;
                    label12.Visible = false;
                    radioButton7.Visible = false;
                    radioButton10.Visible = false;
                    label9.Visible = false;
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = false;
                    strokeComboBox.Visible = true; // 船型連歷史
                    Positive_US.Visible = false; // 船型連歷史
                }
                else if (Software_Mode == 2)
                {
                    PulseRadiobutton.Visible = true;
                    label4.Visible = true;
                    weightNumericUpDown.Visible = true;
                    label12.Visible = true;
                    radioButton7.Visible = true;
                    radioButton10.Visible = true;
                    label9.Visible = true;
                    motorDirectionComboBox.Visible = true;
                    strokeComboBox.Visible = false; // 船型連歷史
                    Positive_US.Visible = true; // 船型連歷史
                }
            }

            // Turns label157, label29, label31, label30 and label160 into 2-pixel sunken lines
            // sized from nearby controls. For example, label157's height becomes panel9's bottom
            // coordinate minus 10, and each horizontal line is label157's X position minus 25
            // wide.
            label157.AutoSize = false;
            label157.Width = 2;
            label157.Height = panel9.Location.Y + panel9.Height - 10;
            label157.BorderStyle = BorderStyle.Fixed3D;
            label29.AutoSize = false;
            label29.Width = 2;
            label29.Height = label160.Location.Y - 10 - label29.Location.Y;
            label29.BorderStyle = BorderStyle.Fixed3D;
            label31.AutoSize = false;
            label31.Width = label157.Location.X - 25;
            label31.Height = 2;
            label31.BorderStyle = BorderStyle.Fixed3D;
            label30.AutoSize = false;
            label30.Width = label157.Location.X - 25;
            label30.Height = 2;
            label30.BorderStyle = BorderStyle.Fixed3D;
            label160.AutoSize = false;
            label160.Width = label157.Location.X - 25;
            label160.Height = 2;
            label160.BorderStyle = BorderStyle.Fixed3D;

            //資料庫匯入機型下拉式選單
            if (Release_TC100 == Ver1)
            {
                // The series codes offered depend on release and mode. Ver2 to Ver4 add CGCH and
                // CCB to mode 0, add CHS and CHB to mode 1, and use GRC instead of CNT in mode 2.
                // isBestSaveCheckBox_CLOSE_CheckedChanged rebuilds the same lists, so both places
                // must change together.
                if (Software_Mode == 0)
                {
                    seriesComboBox.Items.Add("CTH");
                    seriesComboBox.Items.Add("CY");
                    seriesComboBox.Items.Add("CS");
                    seriesComboBox.Items.Add("CTB");
                    seriesComboBox.Items.Add("CB");
                    seriesComboBox.Items.Add("CGTH");
                    seriesComboBox.Items.Add("CGTY");
                }
                else if (Software_Mode == 1)
                {
                    seriesComboBox.Items.Add("CHZ");
                }
                else if (Software_Mode == 2)
                {
                    seriesComboBox.Items.Add("CNT");
                }
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                if (Software_Mode == 0)
                {
                    seriesComboBox.Items.Add("CTH");
                    seriesComboBox.Items.Add("CY");
                    seriesComboBox.Items.Add("CS");
                    seriesComboBox.Items.Add("CTB");
                    seriesComboBox.Items.Add("CB");
                    seriesComboBox.Items.Add("CGTH");
                    seriesComboBox.Items.Add("CGTY");
                    seriesComboBox.Items.Add("CGCH");
                    seriesComboBox.Items.Add("CCB");
                }
                else if (Software_Mode == 1)
                {
                    seriesComboBox.Items.Add("CHZ");
                    seriesComboBox.Items.Add("CHS");
                    seriesComboBox.Items.Add("CHB");
                }
                else if (Software_Mode == 2)
                {
                    seriesComboBox.Items.Add("GRC");
                }
            }
            // Selecting the first series raises seriesComboBox_SelectedIndexChanged. That handler
            // fills the models and, through modelComboBox, the strokes and leads, so Load relies
            // on this chain for the final state of those lists.
            seriesComboBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Last row returned by the controller. SearchZeusSaveData reads its ItemArray right after
        /// assigning it.
        /// </summary>
        DataRow data;
        /// <summary>
        /// Queries with a fixed weight of 100 for the current Model, lead, use direction and motor
        /// direction. The weight limit is taken only from the exception: when the message contains
        /// 查無此荷重, the number before kg is parsed, so a message ending in ': 25.5kg' sets the weight
        /// box's Maximum and Value to 25.5. Any other exception is only written to the console.
        /// </summary>
        public void SearchZeusSaveData_MaximumLoad()
        {
            try
            {
                // The selected indexes of useDirectionComboBox and motorDirectionComboBox are used
                // directly as indexes into config's USE_DIRECTION_EN_TXT and MOTOR_DIRECTION_TXT
                // tables.
                data = controller.ReadZeusImportCreateData(new SearchDataModel.Filter(
                    default(DateTime),
                    default(DateTime),
                    "",
                    Model,
                    leadComboBox.Text.ToString(),
                    "",
                    "",
                    config.USE_DIRECTION_EN_TXT[useDirectionComboBox.SelectedIndex],
                    config.MOTOR_DIRECTION_TXT[motorDirectionComboBox.SelectedIndex],
                    "",
                    "",
                    false),
                100);

            }
            catch (Exception ex)
            {

                if (ex.Message.Contains("查無此荷重"))
                {
                    Regex regex = new Regex(@"查無此荷重, 最大荷重: (.+)kg");
                    Match match = regex.Match(ex.Message);

                    // Maximum is set before Value so the new value is within range. NumericUpDown
                    // throws when Value exceeds Maximum, so reversing the order could fail
                    // whenever the limit rises.
                    weightNumericUpDown.Maximum = decimal.Parse(match.Groups[1].ToString());
                    weightNumericUpDown.Value = decimal.Parse(match.Groups[1].ToString());
                }

                Console.WriteLine(ex);
            }
        }
        /// <summary>
        /// Creates the controller with the key TC100 and loads every row into zeusData once; all
        /// later filters run against this in-memory table.
        /// </summary>
        private void ReadZeus()
        {
            controller = new SearchZeusDataController("TC100");
            zeusData = controller.ReadAll();
        }

        /// <summary>
        /// Reads a delimited text file into a DataTable named TableName. The first line gives the
        /// column names and every later line, split on '\n', becomes a row. Any character in
        /// delimiter acts as a separator, because the string is turned into a char array.
        /// </summary>
        public DataTable TxtConvertToDataTable(string File, string TableName, string delimiter)
        {
            DataTable DtSource = new DataTable();//声明DataTable 对象
            DataSet ds = new DataSet();//声明数据集
            StreamReader sr = new StreamReader(File, Encoding.Default);
            string[] colNames = sr.ReadLine().Split(delimiter.ToCharArray());
            ds.Tables.Add(TableName);
            foreach (var colname in colNames)
            {
                // Column names lose '#', single quotes and '&' and are stored in upper case. A
                // name already present gets _1, _2 and so on; for example, the header A,A,B yields
                // columns A, A_1 and B.
                bool isexit = false;
                string dlmtold = "";
                int colnameNO = 0;
                while (!isexit)
                {
                    string newcol = colname + dlmtold;
                    newcol = newcol.Replace("#", "");
                    newcol = newcol.Replace("'", "");
                    newcol = newcol.Replace("&", "");
                    if (!ds.Tables[TableName].Columns.Contains(newcol))
                    {
                        ds.Tables[TableName].Columns.Add(newcol.ToUpper());
                        isexit = true;
                    }
                    else
                    {
                        colnameNO = colnameNO + 1;
                        dlmtold = "_" + colnameNO.ToString();
                    }
                }
            }
            // Each remaining line is split the same way as the header, and its fields are added as
            // one row in column order.
            string str = sr.ReadToEnd();
            string[] row = str.Split('\n');
            foreach (string rowForOne in row)
            {
                string[] linestr = rowForOne.Split(delimiter.ToCharArray());
                ds.Tables[TableName].Rows.Add(linestr);
            }
            sr.Close();//读取完毕关闭
            // The DataSet holds only this table, so Tables[0] is the one just filled.
            DtSource = ds.Tables[0];
            return DtSource;//返回DataTable 对象
        }
        /// <summary>
        /// Does something only when optimized save is on. It queries the row for the chosen model,
        /// lead, directions and weight, sets Change_Par to 1, and copies item positions 10 and 13
        /// to 18 into Par_0802h and Par_0100h to Par_0105h. It has no try block, so an exception
        /// from the query reaches pictureBox1_Click before yesorno is set.
        /// </summary>
        public void SearchZeusSaveData()
        {
            if (isBestSaveCheckBox_OPEN.Checked)
            {
                data = controller.ReadZeusImportCreateData(new SearchDataModel.Filter(
                    default(DateTime),
                    default(DateTime),
                    "",
                    Model,
                    leadComboBox.Text.ToString(),
                    "",
                    "",
                    config.USE_DIRECTION_EN_TXT[useDirectionComboBox.SelectedIndex],
                    config.MOTOR_DIRECTION_TXT[motorDirectionComboBox.SelectedIndex],
                    "",
                    "",
                    false),
                weightNumericUpDown.Value);

                Change_Par = 1;

                Par_0802h = data.ItemArray[10].ToString();
                Par_0100h = data.ItemArray[13].ToString();
                Par_0101h = data.ItemArray[14].ToString();
                Par_0102h = data.ItemArray[15].ToString();
                Par_0103h = data.ItemArray[16].ToString();
                Par_0104h = data.ItemArray[17].ToString();
                Par_0105h = data.ItemArray[18].ToString();
            }
        }

        /// <summary>
        /// radioButton8 and radioButton7 share grid row 7. Each writes only when it becomes
        /// checked, so the other button's uncheck event leaves the row alone.
        /// </summary>
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton8.Checked)
            {
                dataGridView1.Rows[7].Cells[1].Value = radioButton8.Text;
            }
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked)
            {
                dataGridView1.Rows[7].Cells[1].Value = radioButton7.Text;
            }
        }

        /// <summary>
        /// Closes without computing anything, so yesorno stays false.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// radioButton3 and radioButton4 share grid row 8. The motor-direction and gripper-type
        /// logic relabels them, so the row shows whichever label is current when the button gets
        /// checked.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                dataGridView1.Rows[8].Cells[1].Value = radioButton3.Text;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                dataGridView1.Rows[8].Cells[1].Value = radioButton4.Text;
            }
        }

        /// <summary>
        /// Stores the weight as a double in row 3, while the grid rebuild in
        /// seriesComboBox_SelectedIndexChanged stores the control's text.
        /// </summary>
        private void weightNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            dataGridView1.Rows[3].Cells[1].Value = (double)weightNumericUpDown.Value;
        }

        /// <summary>
        /// Row 5 is refreshed on value changes and again on a mouse press over the control.
        /// </summary>
        private void Positive_US_ValueChanged(object sender, EventArgs e)
        {
            dataGridView1.Rows[5].Cells[1].Value = Positive_US.Value.ToString();
        }

        private void Positive_US_MouseDown(object sender, MouseEventArgs e)
        {
            dataGridView1.Rows[5].Cells[1].Value = Positive_US.Value.ToString();
        }

        /// <summary>
        /// In optimized mode, a new use direction re-queries the weight limit for the current
        /// selection.
        /// </summary>
        private void useDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isBestSaveCheckBox_OPEN.Checked)
                SearchZeusSaveData_MaximumLoad();
        }
        /// <summary>
        /// Name typed in textBox1, copied when the confirm image is clicked.
        /// </summary>
        public string save_name2;
        /// <summary>
        /// Confirm handler. It gathers every choice into local strings, derives the public
        /// parameters for the active release and mode, fills the Par_ fields from the query when
        /// optimized save is on, sets yesorno and closes. Each if/else chain that matches no case
        /// leaves its output field as it was.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {

            Positive_US.EndInit();
            weightNumericUpDown.EndInit();
            save_name2 = textBox1.Text;
            // Repeats the ModelList lookup from the model handlers, so TOP_Model_1 reflects the
            // Model in force at confirm time. If Model is absent from the list, the field keeps
            // its earlier value.
            int yy = 0;
            foreach (string name in ModelList)
            {
                if (Model == name)
                {
                    TOP_Model_1 = yy.ToString();
                    break;
                }
                yy++;
            }
            string Motor_direction = motorDirectionComboBox.Text.ToString();
            string GripperStop = "";
            if (radioButton11.Checked)
            {
                GripperStop = "Yes";
            }
            else if (radioButton12.Checked)
            {
                GripperStop = "No";
            }
            // IO_PULSE stays empty if neither radio button is checked, and then none of the pulse
            // or IO branches below run.
            string IO_PULSE = "";
            if (IORadiobutton.Checked)
            {
                IO_PULSE = "IO";
            }
            else if (PulseRadiobutton.Checked)
            {
                IO_PULSE = "PULSE";
            }
            string MaximumStroke = Positive_US.Text.ToString();
            Lead = leadComboBox.Text.ToString();
            // radioButton8 is the Torque choice and radioButton7 the Sensor choice. Homing_method
            // is a public field and keeps this text.
            if (radioButton8.Checked)
            {
                Homing_method = "Torque";
            }
            else if (radioButton7.Checked)
            {
                Homing_method = "Sensor";
            }
            // radioButton4 maps to positive and radioButton3 to negative, whatever localized or
            // Open/Close labels they currently show.
            string MovingDirection = "";
            if (radioButton4.Checked)
            {
                MovingDirection = "positive";
            }
            else if (radioButton3.Checked)
            {
                MovingDirection = "negative";
            }
            // radioButton10 checked means an origin sensor is in use, and radioButton13 means
            // none. The Ver2 and later branches read this local copy, not the buttons.
            string OrignSensorEnable = "";
            if (radioButton13.Checked)
            {
                OrignSensorEnable = "No";
            }
            else if (radioButton10.Checked)
            {
                OrignSensorEnable = "Yes";
            }
            string PulseType = "";
            if (CWRadiobutton.Checked)
            {
                PulseType = "CW/CCW";
            }
            else if (DirRadiobutton.Checked)
            {
                PulseType = "PULSE/DIR";
            }
            else if (ABRadiobutton.Checked)
            {
                PulseType = "A_phase/B_phase";
            }
            // The motor direction is passed on as its list index, not its text. The index depends
            // on the current item list, which optimized mode may rebuild with fewer entries.
            TOP_Model_5 = motorDirectionComboBox.SelectedIndex.ToString();

            // 0903-保留夾爪緊急停止用
            if (dataGridView1.Rows[10].Cells[1].Value != null && dataGridView1.Rows[10].Cells[1].Value.ToString() != "")
            {
                // Row 10 holds a value only when comboBox4 to comboBox7 all have a selection.
                // comboBox4's text becomes hex character codes and then a decimal number: 'A'
                // gives '41 ', trimmed to '41', which parses as 65. TOP_Model_8 joins the texts of
                // comboBox5 to comboBox8.
                TOP_Model_7 = convert16(comboBox4.Text.ToString()).TrimEnd(new[] { ' ' });
                TOP_Model_7 = Convert.ToInt32(TOP_Model_7, 16).ToString();
                TOP_Model_8 = comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString() + comboBox8.Text.ToString();
            }
            else
            {
                // Without a complete code in row 10, both outputs are "0".
                TOP_Model_7 = "0";
                TOP_Model_8 = "0";
            }

            // The stroke is scaled to hundredths and truncated toward zero, so 150.25 becomes
            // 15025. Rounding an int that already holds a whole number leaves PlusSoftLimit as
            // "15025".
            int xx = (int)((decimal.Parse(MaximumStroke)) * (decimal)100.0);
            PlusSoftLimit = Math.Round(Convert.ToDouble(xx), MidpointRounding.AwayFromZero).ToString();
            // The lead is scaled the same way, so lead 12 gives PulseNum "1200". The pulse
            // branches below replace it with "1".
            int yyy = (int)((decimal.Parse(Lead)) * (decimal)100.0);
            PulseNum = yyy.ToString();
            // num is split into all but its last two digits and its last two digits, so "15025"
            // gives TOP_Model_3 "150" and TOP_Model_4 "25". A stroke of 0 sets both to "0".
            string num = xx.ToString();
            if (num == "0")
            {
                TOP_Model_3 = num;
                TOP_Model_4 = num;
            }
            else
            {
                TOP_Model_3 = num.Remove(num.Length - 2);
                TOP_Model_4 = num.Substring(num.Length - 2);
            }
            TOP_Model_6 = "0";
            // GripperStop comes from radioButton11 (Yes) or radioButton12 (No). radioButton12
            // starts checked, so the No pair, 1 and 0, is the default.
            if (GripperStop == "Yes")
            {
                Par_0A00h = "3";
                Par_0A04h = "1";
            }
            else if (GripperStop == "No")
            {
                Par_0A00h = "1";
                Par_0A04h = "0";
            }

            // 1.0
            if (Release_TC100 == Ver1)
            {
                // Ver1 homing codes: torque homing gives 2 toward positive and 3 toward negative,
                // and sensor homing gives 6 and 7. Mode 1 ignores the homing method and uses only
                // 2 or 3.
                if (Software_Mode == 0)
                {
                    if (Homing_method == "Torque" && MovingDirection == "positive")
                    {
                        OrgMode = "2";
                    }
                    else if (Homing_method == "Torque" && MovingDirection == "negative")
                    {
                        OrgMode = "3";
                    }
                    else if (Homing_method == "Sensor" && MovingDirection == "positive")
                    {
                        OrgMode = "6";
                    }
                    else if (Homing_method == "Sensor" && MovingDirection == "negative")
                    {
                        OrgMode = "7";
                    }
                }
                else if (Software_Mode == 1)
                {
                    if (MovingDirection == "positive")
                    {
                        OrgMode = "2";
                    }
                    else if (MovingDirection == "negative")
                    {
                        OrgMode = "3";
                    }
                }
                else if (Software_Mode == 2)
                {
                    if (Homing_method == "Torque" && MovingDirection == "positive")
                    {
                        OrgMode = "2";
                    }
                    else if (Homing_method == "Torque" && MovingDirection == "negative")
                    {
                        OrgMode = "3";
                    }
                    else if (Homing_method == "Sensor" && MovingDirection == "positive")
                    {
                        OrgMode = "6";
                    }
                    else if (Homing_method == "Sensor" && MovingDirection == "negative")
                    {
                        OrgMode = "7";
                    }
                }

                // The CS series overrides the codes above with the torque codes 2 or 3, whatever
                // homing method is selected.
                if (seriesComboBox.Text.ToString() == "CS")
                {
                    if (MovingDirection == "positive")
                    {
                        OrgMode = "2";
                    }
                    else if (MovingDirection == "negative")
                    {
                        OrgMode = "3";
                    }
                }


                // Codes 2 and 6 are the positive-direction cases; for them OrgData is the stroke
                // text, such as "150.25". Every other code gets "0.00".
                if (OrgMode == "2" || OrgMode == "6")
                {
                    OrgData = Positive_US.Text.ToString();
                }
                else
                {
                    OrgData = "0.00";
                }
                // Ver1 pulse mode: ElectroGearNum is Encoder_num divided by 10 with integer
                // division, so 10000 gives 1000. ElectroGearDen is lead times 10 (120 for lead
                // 12), or four times that for A/B phase (480), which also sets PulseDen to 4.
                // SelComPulse is 0, 1 or 2 for CW/CCW, PULSE/DIR and A/B phase.
                if (IO_PULSE == "PULSE")
                {
                    SelCommand = "0";
                    PulseNum = "1";
                    ElectroGearNum = (int.Parse(Encoder_num) / 10).ToString();
                    if (PulseType == "CW/CCW")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "0";
                    }
                    else if (PulseType == "PULSE/DIR")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "1";
                    }
                    else if (PulseType == "A_phase/B_phase")
                    {
                        PulseDen = "4";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10 * 4).ToString();
                        SelComPulse = "2";
                    }
                    // For CTH and CGTH the full count is lead times 100, such as 1200 for lead 12;
                    // every other series gets a fixed 3750.
                    if (seriesComboBox.Text.ToString() == "CTH" || seriesComboBox.Text.ToString() == "CGTH")
                    {
                        FullCountValue = (float.Parse(Lead) * 1 * 10 * 10).ToString();
                    }
                    else
                    {
                        FullCountValue = "3750";
                    }
                }
                else if (IO_PULSE == "IO")
                {
                    // In IO mode, CTH and CGTH reuse PulseNum as the full count. It still holds
                    // lead times 100 here, because only the pulse branch overwrites it.
                    SelCommand = "1";
                    if (seriesComboBox.Text.ToString() == "CTH" || seriesComboBox.Text.ToString() == "CGTH")
                    {
                        FullCountValue = PulseNum;
                    }
                    else
                    {
                        FullCountValue = "3750";
                    }
                }
                // Ver1 always uses an origin offset of zero.
                OrgOffset = "0";
            }
            // 2.0
            else if (Release_TC100 == Ver2)
            {
                // Without an origin sensor, the homing code is 1 for torque or 5 for sensor, and
                // the offset is lead times 10 (for example "120" for lead 12), or "50" for CS.
                // With the sensor, the code is 3 or 7 and the offset is "0".
                if (Software_Mode == 0 || Software_Mode == 2)
                {
                    if (seriesComboBox.Text.ToString() == "CS")
                    {
                        // OrignSensorEnable was already read from the radio buttons above, so
                        // the local flag is forced as well.
                        radioButton13.Checked = true;
                        radioButton10.Checked = false;
                        OrignSensorEnable = "No";
                    }
                    if (OrignSensorEnable == "No")
                    {
                        if (Homing_method == "Torque")
                        {
                            OrgMode = "1";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            OrgMode = "5";
                        }
                        if (seriesComboBox.Text.ToString() == "CS")
                        {
                            OrgOffset = "50";
                        }
                        else
                        {
                            OrgOffset = (double.Parse(Lead) * 10).ToString();
                        }
                    }
                    else if (OrignSensorEnable == "Yes")
                    {
                        if (Homing_method == "Torque")
                        {
                            OrgMode = "3";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            OrgMode = "7";
                        }
                        OrgOffset = "0";
                    }
                }
                else if (Software_Mode == 1)
                {
                    // Mode 1 ignores the radio choices: code 1, offset "100" (or "60" for CHS20
                    // and "50" for CHB20), and no origin sensor.
                    OrgMode = "1";
                    OrgOffset = "100";
                    if (Model == "CHS20")
                    {
                        OrgOffset = "60";
                    }
                    else if (Model == "CHB20")
                    {
                        OrgOffset = "50";
                    }
                    OrignSensorEnable = "No";
                }
                // MoveDir flips with the motor layout. For M and BC, positive maps to 1; for BM,
                // BR, BL and BW, positive maps to 0. Any other direction text leaves MoveDir
                // unchanged.
                if (Motor_direction == "M" || Motor_direction == "BC")
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "1";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "0";
                    }
                }
                else if (Motor_direction == "BM" || Motor_direction == "BR" || Motor_direction == "BL" || Motor_direction == "BW")
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "0";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "1";
                    }
                }
                // Mode 1 then applies the M/BC mapping whatever the motor direction is; the
                // handlers keep that direction at index 1 in this mode.
                if (Software_Mode == 1)
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "1";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "0";
                    }
                }
                // Unlike Ver1, Ver2 pulse mode sets FullCountValue to lead times 100 for every
                // series. The gear values use the same formulas as in Ver1.
                if (IO_PULSE == "PULSE")
                {
                    SelCommand = "0";
                    PulseNum = "1";
                    FullCountValue = (float.Parse(Lead) * 1 * 10 * 10).ToString();
                    ElectroGearNum = (int.Parse(Encoder_num) / 10).ToString();
                    if (PulseType == "CW/CCW")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "0";
                    }
                    else if (PulseType == "PULSE/DIR")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "1";
                    }
                    else if (PulseType == "A_phase/B_phase")
                    {
                        PulseDen = "4";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 4 * 10).ToString();
                        SelComPulse = "2";
                    }
                }
                else if (IO_PULSE == "IO")
                {
                    // In Ver2 IO mode, FullCountValue is PulseNum, meaning lead times 100, for
                    // every series.
                    SelCommand = "1";
                    FullCountValue = PulseNum;
                }
            }
            // 2.1,2.1a版本
            else if (Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // Ver3 and Ver4 repeat the Ver2 homing rules. They differ only in the CS handling
                // below, which leaves the radio buttons as they are, and in the mode 1 default
                // offset.
                if (Software_Mode == 0 || Software_Mode == 2)
                {
                    if (seriesComboBox.Text.ToString() == "CS")
                    {
                        // As in Ver2, the local flag itself is forced here, so CS is computed
                        // without the origin sensor even if the sensor button is checked.
                        OrignSensorEnable = "No";
                    }
                    if (OrignSensorEnable == "No")
                    {
                        if (Homing_method == "Torque")
                        {
                            OrgMode = "1";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            OrgMode = "5";
                        }
                        if (seriesComboBox.Text.ToString() == "CS")
                        {   // 原本50 mm = Lead*10
                            OrgOffset = "50";
                        }
                        else
                        {
                            OrgOffset = (double.Parse(Lead) * 10).ToString();
                        }
                    }
                    else if (OrignSensorEnable == "Yes")
                    {
                        if (Homing_method == "Torque")
                        {
                            OrgMode = "3";
                        }
                        else if (Homing_method == "Sensor")
                        {
                            OrgMode = "7";
                        }
                        OrgOffset = "0";
                    }
                }
                else if (Software_Mode == 1)
                {
                    // Besides the new default, CHS20 and CHB20 keep the same overrides as in the
                    // Ver2 branch.
                    OrgMode = "1";
                    OrgOffset = "20"; // 0.1米太大，改20mm = 0.02米
                    if (Model == "CHS20")
                    {
                        OrgOffset = "60";
                    }
                    else if (Model == "CHB20")
                    {
                        OrgOffset = "50";
                    }
                    OrignSensorEnable = "No";
                }
                // Uses the same MoveDir mapping as Ver2, including the mode 1 override that
                // follows.
                if (Motor_direction == "M" || Motor_direction == "BC")
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "1";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "0";
                    }
                }
                else if (Motor_direction == "BM" || Motor_direction == "BR" || Motor_direction == "BL" || Motor_direction == "BW")
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "0";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "1";
                    }
                }
                if (Software_Mode == 1)
                {
                    if (MovingDirection == "positive")
                    {
                        MoveDir = "1";
                    }
                    else if (MovingDirection == "negative")
                    {
                        MoveDir = "0";
                    }
                }
                // Pulse and IO settings match Ver2. For example, lead 12 with A/B phase gives
                // FullCountValue "1200", ElectroGearDen "480", PulseDen "4" and SelComPulse "2".
                if (IO_PULSE == "PULSE")
                {
                    SelCommand = "0";
                    PulseNum = "1";
                    FullCountValue = (float.Parse(Lead) * 1 * 10 * 10).ToString();
                    ElectroGearNum = (int.Parse(Encoder_num) / 10).ToString();
                    if (PulseType == "CW/CCW")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "0";
                    }
                    else if (PulseType == "PULSE/DIR")
                    {
                        PulseDen = "1";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 10).ToString();
                        SelComPulse = "1";
                    }
                    else if (PulseType == "A_phase/B_phase")
                    {
                        PulseDen = "4";
                        ElectroGearDen = (float.Parse(Lead) * 1 * 4 * 10).ToString();
                        SelComPulse = "2";
                    }
                }
                else if (IO_PULSE == "IO")
                {
                    SelCommand = "1";
                    FullCountValue = PulseNum;
                }
            }

         
            // The query runs after every other output is set, and only in optimized mode. yesorno
            // becomes true only if the query returns without throwing.
            SearchZeusSaveData();
            yesorno = true;
            Close();

        }

        /// <summary>
        /// Converts each character to its lower-case hex code followed by a space, so 'AB' gives
        /// '41 42 '. The caller trims the trailing space.
        /// </summary>
        private string convert16(string instr)
        {
            char[] values = instr.ToCharArray();
            string hexOutput = "";
            foreach (char letter in values)
            {
                int value = Convert.ToInt32(letter);
                hexOutput += String.Format("{0} ", Convert.ToString(value, 16));
            }
            return hexOutput;
        }

        /// <summary>
        /// The pictureBox1 mouse handlers swap between the 確定 and 確定2 images: 確定2 while hovering
        /// and after release, 確定 on press and on leave.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = LoadResourcImg("確定");
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            pictureBox1.Image = LoadResourcImg("確定2");
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pictureBox1.Image = LoadResourcImg("確定");
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox1.Image = LoadResourcImg("確定2");
        }

        /// <summary>
        /// comboBox4 to comboBox8 share this logic. Row 10 gets the joined texts of comboBox4 to
        /// comboBox7 once all four have a selection, and is cleared otherwise; that row decides
        /// whether pictureBox1_Click computes TOP_Model_7 and TOP_Model_8.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.Text != "" && comboBox5.Text != "" && comboBox6.Text != "" && comboBox7.Text != "")
            {
                dataGridView1.Rows[10].Cells[1].Value = comboBox4.Text.ToString() + comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString();
            }
            else
            {
                dataGridView1.Rows[10].Cells[1].Value = "";
            }

        }

        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.Text != "" && comboBox5.Text != "" && comboBox6.Text != "" && comboBox7.Text != "")
            {
                dataGridView1.Rows[10].Cells[1].Value = comboBox4.Text.ToString() + comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString();
            }
            else
            {
                dataGridView1.Rows[10].Cells[1].Value = "";
            }
        }

        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.Text != "" && comboBox5.Text != "" && comboBox6.Text != "" && comboBox7.Text != "")
            {
                dataGridView1.Rows[10].Cells[1].Value = comboBox4.Text.ToString() + comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString();
            }
            else
            {
                dataGridView1.Rows[10].Cells[1].Value = "";
            }
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.Text != "" && comboBox5.Text != "" && comboBox6.Text != "" && comboBox7.Text != "")
            {
                dataGridView1.Rows[10].Cells[1].Value = comboBox4.Text.ToString() + comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString();
            }
            else
            {
                dataGridView1.Rows[10].Cells[1].Value = "";
            }
        }

        /// <summary>
        /// comboBox8 runs the same check as the others. Its own text is not part of row 10, but
        /// pictureBox1_Click includes it in TOP_Model_8.
        /// </summary>
        private void comboBox8_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox4.Text != "" && comboBox5.Text != "" && comboBox6.Text != "" && comboBox7.Text != "")
            {
                dataGridView1.Rows[10].Cells[1].Value = comboBox4.Text.ToString() + comboBox5.Text.ToString() + comboBox6.Text.ToString() + comboBox7.Text.ToString();
            }
            else
            {
                dataGridView1.Rows[10].Cells[1].Value = "";
            }
        }

        /// <summary>
        /// Title-bar close image. Like button2, it closes the form without setting yesorno.
        /// </summary>
        private void pictureBox97_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Records the form's position and the press point in the panel's own coordinates. label22
        /// is wired to the same handlers.
        /// </summary>
        private void panel6_MouseDown(object sender, MouseEventArgs e)
        {
            nOldWndLeft = this.Left;
            nOldWndTop = this.Top;
            nClickX = e.X;
            nClickY = e.Y;
        }

        /// <summary>
        /// Capture stays true while the button is held after a press on the panel. Because e is
        /// relative to the panel, which moves with the form, e.Y - nClickY is the movement since
        /// the last step: a press at y 10 followed by e.Y 15 moves the form down 5 and puts the
        /// pointer back at panel y 10.
        /// </summary>
        private void panel6_MouseMove(object sender, MouseEventArgs e)
        {
            if (panel6.Capture)
            {
                // 獲取或設置窗體的頂部位置。
                this.Top = e.Y + nOldWndTop - nClickY;
                this.Left = e.X + nOldWndLeft - nClickX;
                nOldWndLeft = this.Left;
                nOldWndTop = this.Top;
            }
        }

        /// <summary>
        /// pictureBox97 uses the same hover swap, with the Top_Close藍 and Top_Close藍2 resources.
        /// </summary>
        private void pictureBox97_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox97.Image = Properties.Resources.Top_Close藍;
        }

        private void pictureBox97_MouseEnter(object sender, EventArgs e)
        {
            pictureBox97.Image = Properties.Resources.Top_Close藍2;
        }

        private void pictureBox97_MouseLeave(object sender, EventArgs e)
        {
            pictureBox97.Image = Properties.Resources.Top_Close藍;
        }

        private void pictureBox97_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox97.Image = Properties.Resources.Top_Close藍2;
        }

        /// <summary>
        /// In optimized mode, rebuilds the motor-direction list with the directions zeusData offers
        /// for the chosen model and lead. It keeps the previous direction if that is still offered,
        /// otherwise selects index 1, and re-queries the weight limit. In every mode it then writes
        /// the lead to grid row 6.
        /// </summary>
        private void leadComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isBestSaveCheckBox_OPEN.Checked)
            {
                List<string> motorDirectionTxts = new List<string>();
                string motorDirectionSelectedTxt = motorDirectionComboBox.Text;
                // The previous text is saved before the list is cleared, so it can be selected
                // again below.
                motorDirectionComboBox.Items.Clear();

                //搜尋可用馬達方向
                List<DataRow> availableDatas = zeusData.AsEnumerable().Where(row =>
                    row["型號"].ToString() == modelComboBox.Text &&
                    row["導程"].ToString() == leadComboBox.Text).ToList();
                // Each distinct direction value found pulls in its whole group from
                // config.MOTOR_DIRECTION_KIND, so one stored value can enable several list
                // entries. A value already collected is skipped.
                foreach (DataRow availableData in availableDatas)
                {
                    // 重複的略過
                    if (!motorDirectionTxts.Contains<object>(availableData["馬達方向"]))
                    {
                        //確認馬達方向英文
                        int dirIndex = config.MOTOR_DIRECTION_KIND.Where(dirs => dirs.Contains<object>(availableData["馬達方向"]))
                            .Select(dirs => config.MOTOR_DIRECTION_KIND.IndexOf(dirs))
                            .First();
                        foreach (string dirTxt in config.MOTOR_DIRECTION_KIND[dirIndex])
                        {
                            motorDirectionTxts.Add(dirTxt);
                        }
                    }
                }

                //下拉式選單加入馬達方向
                foreach (string motorDirectionTxt in config.MOTOR_DIRECTION_TXT)
                {
                    // Entries are added in config.MOTOR_DIRECTION_TXT order rather than in the
                    // order found in the data.
                    if (motorDirectionTxts.Contains(motorDirectionTxt))
                        motorDirectionComboBox.Items.Add(motorDirectionTxt);
                }

                //如果原本的馬達方向剛剛好有的話，再把原本方向選過來，不然一律換回C型。
                if (motorDirectionComboBox.Items.Contains(motorDirectionSelectedTxt))
                    motorDirectionComboBox.SelectedIndex = motorDirectionComboBox.Items.IndexOf(motorDirectionSelectedTxt);
                else motorDirectionComboBox.SelectedIndex = 1;
                SearchZeusSaveData_MaximumLoad();
            }
            dataGridView1.Rows[6].Cells[1].Value = leadComboBox.Text.ToString();
        }

        /// <summary>
        /// Turning optimized save on keeps only the series codes that are a prefix of at least one
        /// 型號 value in zeusData; because of the ^ prefix match, CS also matches models starting
        /// with CSS. If no series is left, a message is shown and the radio pair flips back, which
        /// runs the CLOSE handler and restores the full lists.
        /// </summary>
        private void isBestSaveCheckBox_OPEN_CheckedChanged(object sender, EventArgs e)
        {
            //最佳化儲存
            if (isBestSaveCheckBox_OPEN.Checked)
            {

                //先儲存原本的機型選項，用來把還存在列表上的queryData找出來
                List<string> enableListModels = new List<string>();
                // Copies the current series list before clearing it, because the filter works only
                // on the codes already offered for this release and mode.
                for (int model = 0; model <= seriesComboBox.Items.Count - 1; model++)
                {
                    enableListModels.Add(seriesComboBox.Items[model].ToString());
                }
                seriesComboBox.Items.Clear();

                //如果queryData有原本的系列，才放回去下拉式選單裡面。
                foreach (string enableListModel in enableListModels)
                {
                    Regex regexM = new Regex("^" + enableListModel);
                    if (zeusData.AsEnumerable().Where(row => regexM.IsMatch(row["型號"].ToString())).Count() > 0)
                    {
                        seriesComboBox.Items.Add(enableListModel);
                    }
                }
                //如果什麼都沒有，就跳出查無此資料並且按鈕切回原狀。
                if (seriesComboBox.Items.Count == 0)
                {
                    MessageBox.Show("查無匯入資料。");
                    isBestSaveCheckBox_OPEN.Checked = false;
                    isBestSaveCheckBox_CLOSE.Checked = true;
                }
                //否則就把選項放正中央並且載入馬達方向資料
                else
                {
                    // Selecting index 0 reruns the series chain with optimized filtering. The
                    // motor-direction list is then reset to the full config list, and panel10,
                    // which holds the weight and use-direction inputs, is shown.
                    seriesComboBox.SelectedIndex = 0;
                    motorDirectionComboBox.Items.Clear();
                    foreach (string motorDirectionTxt in config.MOTOR_DIRECTION_TXT)
                        motorDirectionComboBox.Items.Add(motorDirectionTxt);
                    motorDirectionComboBox.SelectedIndex = 0;
                    panel10.Visible = true;
                }
            }
        }

        /// <summary>
        /// Turning optimized save off restores the full motor-direction list and the same release
        /// and mode series list as Form8_Load. It then selects the first series again, rerunning
        /// the chain without filtering, and hides panel10.
        /// </summary>
        private void isBestSaveCheckBox_CLOSE_CheckedChanged(object sender, EventArgs e)
        {
            //一般儲存
            if (isBestSaveCheckBox_CLOSE.Checked)
            {
                motorDirectionComboBox.Items.Clear();
                foreach (string motorDirectionTxt in config.MOTOR_DIRECTION_TXT)
                    motorDirectionComboBox.Items.Add(motorDirectionTxt);
                motorDirectionComboBox.SelectedIndex = 0;
                seriesComboBox.Items.Clear();
                if (Release_TC100 == Ver1)
                {
                    if (Software_Mode == 0)
                    {
                        seriesComboBox.Items.Add("CTH");
                        seriesComboBox.Items.Add("CY");
                        seriesComboBox.Items.Add("CS");
                        seriesComboBox.Items.Add("CTB");
                        seriesComboBox.Items.Add("CB");
                        seriesComboBox.Items.Add("CGTH");
                        seriesComboBox.Items.Add("CGTY");
                    }
                    else if (Software_Mode == 1)
                    {
                        seriesComboBox.Items.Add("CHZ");
                    }
                    else if (Software_Mode == 2)
                    {
                        seriesComboBox.Items.Add("CNT");
                    }
                }
                else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
                {
                    if (Software_Mode == 0)
                    {
                        seriesComboBox.Items.Add("CTH");
                        seriesComboBox.Items.Add("CY");
                        seriesComboBox.Items.Add("CS");
                        seriesComboBox.Items.Add("CTB");
                        seriesComboBox.Items.Add("CB");
                        seriesComboBox.Items.Add("CGTH");
                        seriesComboBox.Items.Add("CGTY");
                        seriesComboBox.Items.Add("CGCH");
                        seriesComboBox.Items.Add("CCB");
                    }
                    else if (Software_Mode == 1)
                    {
                        seriesComboBox.Items.Add("CHZ");
                        seriesComboBox.Items.Add("CHS");
                        seriesComboBox.Items.Add("CHB");
                    }
                    else if (Software_Mode == 2)
                    {
                        seriesComboBox.Items.Add("GRC");
                    }
                }
                seriesComboBox.SelectedIndex = 0;
                panel10.Visible = false;
            }
        }

        /// <summary>
        /// Fills modelComboBox with the distinct base names, meaning the text before '-', of
        /// ModelList entries whose prefix equals the selected series code; CHS2-50 and CHS2-100
        /// under CHS both give CHS2. It then selects the first model, sets the origin-sensor radio
        /// buttons, rebuilds the grid and shows the series picture.
        /// </summary>
        private void seriesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] newstrs = new string[ModelList.Count];
            for (int model = 0; model <= ModelList.Count - 1; model++)
            {
                string str = "";
                // newstrs is indexed like ModelList, so slots for entries that do not match stay
                // null and are skipped when the list is built.
                int aa = seriesComboBox.SelectedItem.ToString().Length;
                str = ModelList[model].ToString().Substring(0, aa);
                if (seriesComboBox.SelectedItem.ToString() == str)
                {
                    int i = ModelList[model].ToString().IndexOf("-");
                    if (i == -1)
                    {
                        newstrs[model] = ModelList[model].ToString();
                    }
                    else
                    {
                        newstrs[model] = ModelList[model].ToString().Substring(0, i);
                    }
                }
            }
            modelComboBox.Items.Clear();
            List<string> list = new List<string>();
            foreach (string element in newstrs)
            {
                if (!list.Contains(element))
                {
                    if (element != null)
                    {
                        list.Add(element);
                        modelComboBox.Items.Add(element);
                    }
                }
            }
            if (isBestSaveCheckBox_OPEN.Checked)
            {
                modelComboBox.Items.Clear();
                foreach (string element in list)
                    if (element != null)
                    {
                        // Optimized mode keeps a base name only if it exactly equals some 型號 value
                        // in zeusData.
                        if (zeusData.AsEnumerable().Where(row => row["型號"].ToString() == element).Count() > 0)
                            modelComboBox.Items.Add(element);
                    }
            }
            // Raises modelComboBox_SelectedIndexChanged for the first model, which loads its
            // strokes, leads and limits.
            modelComboBox.SelectedIndex = 0;

            // Origin-sensor defaults: off for CS in modes 0 and 2, always off in mode 1, and on
            // otherwise.
            if (Software_Mode == 0 || Software_Mode == 2)
            {
                if (seriesComboBox.Text.ToString() == "CS")
                {
                    radioButton13.Checked = true;
                    radioButton10.Checked = false;
                }
                else
                {
                    radioButton13.Checked = false;
                    radioButton10.Checked = true;
                }
            }
            else if (Software_Mode == 1)
            {
                radioButton13.Checked = true;
                radioButton10.Checked = false;
            }
            else
            {
                radioButton13.Checked = false;
                radioButton10.Checked = true;
            }
            // The grid is rebuilt after the model chain has run, so it captures the lead, stroke
            // and direction that chain chose. The rows keep the same order as in Form8_Load, and
            // rows 3 and 5 take the up-downs' Text here.
            dataGridView1.Rows.Clear();
            dataGridView1.Rows.Add(Language_Change("Form8_1"), label1.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_2"), modelComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_3"), motorDirectionComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_4"), weightNumericUpDown.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_5"), IORadiobutton.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_6"), Positive_US.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_7"), leadComboBox.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_8"), radioButton8.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_9"), radioButton3.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_13"), radioButton10.Text.ToString());
            dataGridView1.Rows.Add(Language_Change("Form8_10"));
            // Each listed series code maps to a resource image named 產品介紹圖_ followed by the code.
            // Any other code, such as GRC, falls back to ad1.
            if (seriesComboBox.Text == "CB")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CB");
            }
            else if (seriesComboBox.Text == "CCB")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CCB");
            }
            else if (seriesComboBox.Text == "CGCH")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CGCH");
            }
            else if (seriesComboBox.Text == "CGTH")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CGTH");
            }
            else if (seriesComboBox.Text == "CGTY")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CGTY");
            }
            else if (seriesComboBox.Text == "CHB")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CHB");
            }
            else if (seriesComboBox.Text == "CHS")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CHS");
            }
            else if (seriesComboBox.Text == "CHZ")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CHZ");
            }
            else if (seriesComboBox.Text == "CNT")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CNT");
            }
            else if (seriesComboBox.Text == "CS")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CS");
            }
            else if (seriesComboBox.Text == "CTB")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CTB");
            }
            else if (seriesComboBox.Text == "CTH")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CTH");
            }
            else if (seriesComboBox.Text == "CY")
            {
                pictureBox2.Image = LoadResourcImg("產品介紹圖_CY");
            }
            else
            {
                pictureBox2.Image = LoadResourcImg("ad1");
            }
            // 原本字串列改變時，設置參數的資料表會跟著改
            if (radioButton10.Checked)
            {
                // Row 9 is set again because the rebuild above recreated it with radioButton10's
                // text, even when radioButton13 is the one checked.
                dataGridView1.Rows[9].Cells[1].Value = radioButton10.Text;
            }
            else if (radioButton13.Checked)
            {
                dataGridView1.Rows[9].Cells[1].Value = radioButton13.Text;
            }
        }

        /// <summary>
        /// Reloads everything tied to the chosen model: the stroke list, the Model key and record
        /// index yy, weight and stroke limits from bb1, the lead list and per-record values, the
        /// gripper labels, motor-direction visibility and optimized lead filtering. Two
        /// SelectedIndex assignments raise the stroke and lead handlers, which run before this
        /// method returns.
        /// </summary>
        private void modelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For CHS2, CHB2 and CHB6, the stroke list holds every stroke suffix found in
            // ModelList for that model, so CHS2-50 adds 50. Any other model gets a single entry,
            // the current Positive_US value, and the loop stops after the first entry.
            strokeComboBox.Items.Clear();
            foreach (string kindModel in ModelList)
            {
                string name = kindModel;
                // 選擇CHS2、CHB2、CHB6型號時會將配置的行程備份下來
                if (modelComboBox.SelectedItem.ToString() == "CHS2"
                    || modelComboBox.SelectedItem.ToString() == "CHB2"
                    || modelComboBox.SelectedItem.ToString() == "CHB6")
                {
                    int i = name.ToString().IndexOf("-");
                    if (i != -1)
                    {
                        string[] config_output = name.Split('-');
                        if (modelComboBox.SelectedItem.ToString() == config_output[0])
                        {
                            strokeComboBox.Items.Add(config_output[1]);
                        }
                    }
                }
                else
                {
                    strokeComboBox.Items.Add(Positive_US.Value.ToString());
                    break;
                }
            }
            // 取值參數時，會用Model值去製作Key*************************

            if (modelComboBox.SelectedItem.ToString() == "CHS2"
                || modelComboBox.SelectedItem.ToString() == "CHB2"
                || modelComboBox.SelectedItem.ToString() == "CHB6")
            {
                // strokeComboBox has no selection right after being refilled, so SelectedItem is
                // null and the catch builds Model from the first stroke instead.
                try
                {
                    Model = modelComboBox.SelectedItem.ToString() + "-" + strokeComboBox.SelectedItem.ToString();
                }
                catch (Exception)
                {
                    Model = modelComboBox.SelectedItem.ToString() + "-" + strokeComboBox.Items[0].ToString();
                }
            }
            else
            {
                Model = modelComboBox.SelectedItem.ToString();
            }


            // yy ends as Model's position in ModelList and addresses its record in bb1. For
            // example, with a2 = 30 and yy = 4, the weight maximum is token 127 and the minimum is
            // token 129.
            int yy = 0;
            foreach (string name in ModelList)
            {
                string name1 = name;
                if (Model == name1)
                {
                    // 自動計算參數使用
                    TOP_Model_1 = yy.ToString();
                    break;
                }
                yy++;
            }
            // 取值參數時，會用Model值去製作Key*************************



            int a2 = Int32.Parse(bb1[3]);
            weightNumericUpDown.Maximum = Int32.Parse(bb1[yy * a2 + 7]);
            weightNumericUpDown.Minimum = Int32.Parse(bb1[yy * a2 + 9]);
            //load懸浮元件。
            if (Release_TC100 == Ver1)
            {
                // Same stroke-limit rule as Form8_Load: offset 15 of the record for Ver1, and the
                // cap that keeps stroke times 100 inside the int range for later releases.
                Positive_US.Maximum = decimal.Parse(bb1[yy * a2 + 15]);
            }
            else if (Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                Positive_US.Maximum = (decimal)int.MaxValue / 100;
            }
            Positive_US.Minimum = decimal.Parse(bb1[yy * a2 + 17]);
            Positive_US.Text = bb1[yy * a2 + 19];
            // Other models replace the stroke list with the default stroke just loaded into
            // Positive_US.
            if (modelComboBox.SelectedItem.ToString() != "CHS2"
            && modelComboBox.SelectedItem.ToString() != "CHB2"
            && modelComboBox.SelectedItem.ToString() != "CHB6")
            {
                strokeComboBox.Items.Clear();
                strokeComboBox.Items.Add(Positive_US.Value.ToString());
            }
            // Raises strokeComboBox_SelectedIndexChanged, which copies the stroke back into
            // Positive_US and reloads the leads and per-record values for record yy.
            strokeComboBox.SelectedIndex = 0;
            int a3 = Int32.Parse(bb1[yy * a2 + 21]);
            leadComboBox.Items.Clear();
            string lead_data = bb1[yy * a2 + 23];
            bb2 = lead_data.Replace("\r\n", ",").Split(',');
            leadComboBox.Text = bb2[0];
            for (int ii = 0; ii <= a3 - 1; ii++)
            {
                leadComboBox.Items.Add(bb2[ii]);
            }

            Encoder_num = bb1[yy * a2 + 25];
            PulseDen = bb1[yy * a2 + 27];
            Wavenumber = bb1[yy * a2 + 29];
            Motor_Type = bb1[yy * a2 + 31];

            // For Ver2 to Ver4 in mode 1, the string returned by
            // FM1.Check_Gripper_direction(Model) sets the labels. Type1 names radioButton4 Open,
            // Type2 names radioButton3 Open, and in both cases the Open button is checked.
            // pictureBox1_Click still reads radioButton4 as positive.
            if ((Release_TC100 == Ver2 || Release_TC100 == Ver3 || Release_TC100 == Ver4) && Software_Mode == 1)
            {
                string Gripper_Type = FM1.Check_Gripper_direction(Model);
                if (Gripper_Type == "Type1")
                {
                    radioButton4.Text = "Open";
                    radioButton3.Text = "Close";
                    radioButton4.Checked = true;
                    dataGridView1.Rows[8].Cells[1].Value = radioButton4.Text;
                }
                else if (Gripper_Type == "Type2")
                {
                    radioButton4.Text = "Close";
                    radioButton3.Text = "Open";
                    radioButton3.Checked = true;
                    dataGridView1.Rows[8].Cells[1].Value = radioButton3.Text;
                }
            }


            // CS hides the motor-direction choice and fixes it at index 3 for CSS20 and index 1
            // for other CS models. Other series use index 1, shown to the user except in mode 1.
            if (seriesComboBox.SelectedItem.ToString() == "CS")
            {
                motorDirectionComboBox.Visible = false;
                label9.Visible = false;
                if (Model == "CSS20")
                {
                    motorDirectionComboBox.SelectedIndex = 3;
                }
                else
                {
                    motorDirectionComboBox.SelectedIndex = 1;
                }
            }
            else
            {
                if (Software_Mode == 1)
                {
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = false;
                    label9.Visible = false;
                }
                else
                {
                    motorDirectionComboBox.SelectedIndex = 1;
                    motorDirectionComboBox.Visible = true;
                    label9.Visible = true;
                }
            }
            // 4/5才有夾爪停止選項
            if (Release_TC100 == Ver3 || Release_TC100 == Ver4)
            {
                // In Ver3 and Ver4 the optimized-save panel is shown only for CGTH4 and CGTH5,
                // overriding the per-mode setting made at load.
                if (modelComboBox.SelectedItem.ToString() == "CGTH4" || modelComboBox.SelectedItem.ToString() == "CGTH5")
                {
                    panel12.Visible = true;
                }
                else
                {
                    panel12.Visible = false;
                }
            }
            //load懸浮元件。

            //如果是最佳化儲存，重新製作導程選單
            if (isBestSaveCheckBox_OPEN.Checked)
            {
                // Copies the lead items before clearing, then adds back only the leads that have a
                // zeusData row for this exact model and lead.
                string[] queryleadData = new string[leadComboBox.Items.Count];
                for (int i = 0; i <= leadComboBox.Items.Count - 1; i++)
                {
                    queryleadData[i] = leadComboBox.Items[i].ToString();
                }
                leadComboBox.Items.Clear();
                foreach (string lead in queryleadData)
                    if (zeusData.AsEnumerable().Where(row => row["型號"].ToString() == modelComboBox.Text && row["導程"].ToString() == lead).Count() > 0)
                        leadComboBox.Items.Add(lead);
            }
            // Raises leadComboBox_SelectedIndexChanged, which in optimized mode narrows the motor
            // directions to this model and lead.
            leadComboBox.SelectedIndex = 0;
            // 原本字串列改變時，設置參數的資料表會跟著改
            dataGridView1.Rows[1].Cells[1].Value = modelComboBox.Text;
        }

        /// <summary>
        /// In Ver1, relabels radioButton4 and radioButton3 with the Form8_11 and Form8_12 strings,
        /// swapped between the M/BC group and the BL/BR/BM/BW group, then refreshes row 8 from
        /// whichever is checked. In every release the direction text goes to row 2, and optimized
        /// mode re-queries the weight limit.
        /// </summary>
        private void motorDirectionComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Release_TC100 == Ver1)
            {
                if (motorDirectionComboBox.Text == "BC" || motorDirectionComboBox.Text == "M")
                {
                    radioButton4.Text = Language_Change("Form8_11");
                    radioButton3.Text = Language_Change("Form8_12");
                }
                else if (motorDirectionComboBox.Text == "BL" || motorDirectionComboBox.Text == "BR" || motorDirectionComboBox.Text == "BM" || motorDirectionComboBox.Text == "BW")
                {
                    radioButton4.Text = Language_Change("Form8_12");
                    radioButton3.Text = Language_Change("Form8_11");
                }
                if (radioButton3.Checked)
                {
                    dataGridView1.Rows[8].Cells[1].Value = radioButton3.Text;

                }
                else if (radioButton4.Checked)
                {
                    dataGridView1.Rows[8].Cells[1].Value = radioButton4.Text;
                }
            }

            dataGridView1.Rows[2].Cells[1].Value = motorDirectionComboBox.Text;
            if (isBestSaveCheckBox_OPEN.Checked)
            {
                SearchZeusSaveData_MaximumLoad();
            }
        }

        /// <summary>
        /// Builds the stroke-specific Model key for CHS2, CHB2 and CHB6, copies the stroke into
        /// Positive_US, finds the record yy and reloads its leads and per-record values. Outside
        /// optimized mode it selects the first lead here; in optimized mode the model handler
        /// filters the leads and selects one afterwards.
        /// </summary>
        private void strokeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 先改變Model值
            if (modelComboBox.SelectedItem.ToString() == "CHS2"
                || modelComboBox.SelectedItem.ToString() == "CHB2"
                || modelComboBox.SelectedItem.ToString() == "CHB6")
            {
                Model = modelComboBox.SelectedItem.ToString() + "-" + strokeComboBox.SelectedItem.ToString();
            }
            
            // 再改變搜尋範圍到Model值再去做搜尋
            Positive_US.Text = strokeComboBox.SelectedItem.ToString();
            int a2 = Int32.Parse(bb1[3]);
            int yy = 0;
            foreach (string kindModel in ModelList)
            {
                string name = kindModel;
                // If Model is not in ModelList, yy ends at ModelList.Count and TOP_Model_1 keeps
                // its previous value.
                if (Model == name)
                {
                    TOP_Model_1 = yy.ToString();
                    break;
                }
                yy++;
            }

            int a3 = Int32.Parse(bb1[yy * a2 + 21]);
            leadComboBox.Items.Clear();
            string lead_data = bb1[yy * a2 + 23];
            bb2 = lead_data.Replace("\r\n", ",").Split(',');
            leadComboBox.Text = bb2[0];
            for (int ii = 0; ii <= a3 - 1; ii++)
            {
                leadComboBox.Items.Add(bb2[ii]);
            }

            // 如果不是最佳化儲存
            if (!isBestSaveCheckBox_OPEN.Checked)
            {
                leadComboBox.SelectedIndex = 0;
            }


            Encoder_num = bb1[yy * a2 + 25];
            PulseDen = bb1[yy * a2 + 27];
            Wavenumber = bb1[yy * a2 + 29];
            Motor_Type = bb1[yy * a2 + 31];

            // 原本字串列改變時，設置參數的資料表會跟著改
            dataGridView1.Rows[5].Cells[1].Value = Positive_US.Text;
        }

        /// <summary>
        /// Runs on both check and uncheck. When checked, it writes the IO text to row 4, and in
        /// every call it hides panel5, which holds the pulse-type choices.
        /// </summary>
        private void IORadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (IORadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = IORadiobutton.Text;
            }
            this.panel5.Visible = false;
        }

        /// <summary>
        /// Also runs on both check and uncheck. When checked, it writes the pulse text and the
        /// checked pulse-type text, joined by " - ", to row 4, and in every call it shows panel5.
        /// </summary>
        private void PulseRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseRadiobutton.Checked && CWRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + CWRadiobutton.Text;
            }
            else if (PulseRadiobutton.Checked && DirRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + DirRadiobutton.Text;
            }
            else if (PulseRadiobutton.Checked && ABRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + ABRadiobutton.Text;
            }
            this.panel5.Visible = true;
        }

        /// <summary>
        /// The pulse-type radio buttons update row 4 only while pulse mode is selected, so picking
        /// a type in IO mode leaves the IO text in place.
        /// </summary>
        private void CWRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseRadiobutton.Checked && CWRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + CWRadiobutton.Text;
            }
        }

        private void DirRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseRadiobutton.Checked && DirRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + DirRadiobutton.Text;
            }
        }

        private void ABRadiobutton_CheckedChanged(object sender, EventArgs e)
        {
            if (PulseRadiobutton.Checked && ABRadiobutton.Checked)
            {
                dataGridView1.Rows[4].Cells[1].Value = PulseRadiobutton.Text + " - " + ABRadiobutton.Text;
            }
        }

        /// <summary>
        /// radioButton13 and radioButton10 share row 9, and each writes only when it becomes
        /// checked.
        /// </summary>
        private void radioButton13_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton13.Checked)
            {
                dataGridView1.Rows[9].Cells[1].Value = radioButton13.Text;
            }
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked)
            {
                dataGridView1.Rows[9].Cells[1].Value = radioButton10.Text;
            }
        }

        /// <summary>
        /// Disposes the component container if one was created, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, applies the form's resources (texts, sizes,
        /// positions and combo items such as the motor directions and comboBox4 to comboBox8) and
        /// wires the event handlers. Before Load runs, these are already checked: IO, CW/CCW,
        /// radioButton8 (torque), radioButton3, radioButton10 (origin sensor on), radioButton12
        /// (gripper stop No) and isBestSaveCheckBox_CLOSE.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form8));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.pictureBox97 = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label26 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.isBestSaveCheckBox_CLOSE = new System.Windows.Forms.RadioButton();
            this.isBestSaveCheckBox_OPEN = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.weightNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.useDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.leadComboBox = new System.Windows.Forms.ComboBox();
            this.strokeComboBox = new System.Windows.Forms.ComboBox();
            this.modelComboBox = new System.Windows.Forms.ComboBox();
            this.seriesComboBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PulseRadiobutton = new System.Windows.Forms.RadioButton();
            this.IORadiobutton = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.Positive_US = new System.Windows.Forms.NumericUpDown();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton13 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.motorDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label160 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label157 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ABRadiobutton = new System.Windows.Forms.RadioButton();
            this.DirRadiobutton = new System.Windows.Forms.RadioButton();
            this.CWRadiobutton = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox97)).BeginInit();
            this.panel12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weightNumericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Positive_US)).BeginInit();
            this.panel13.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.panel6);
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.panel12);
            this.splitContainer1.Panel2.Controls.Add(this.leadComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.strokeComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.modelComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.seriesComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.label33);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Panel2.Controls.Add(this.label20);
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.panel14);
            this.splitContainer1.Panel2.Controls.Add(this.Positive_US);
            this.splitContainer1.Panel2.Controls.Add(this.panel13);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox2);
            this.splitContainer1.Panel2.Controls.Add(this.label30);
            this.splitContainer1.Panel2.Controls.Add(this.motorDirectionComboBox);
            this.splitContainer1.Panel2.Controls.Add(this.label32);
            this.splitContainer1.Panel2.Controls.Add(this.label31);
            this.splitContainer1.Panel2.Controls.Add(this.label160);
            this.splitContainer1.Panel2.Controls.Add(this.label29);
            this.splitContainer1.Panel2.Controls.Add(this.label157);
            this.splitContainer1.Panel2.Controls.Add(this.label23);
            this.splitContainer1.Panel2.Controls.Add(this.label28);
            this.splitContainer1.Panel2.Controls.Add(this.label25);
            this.splitContainer1.Panel2.Controls.Add(this.label24);
            this.splitContainer1.Panel2.Controls.Add(this.label27);
            this.splitContainer1.Panel2.Controls.Add(this.panel9);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Panel2.Controls.Add(this.label3);
            this.splitContainer1.Panel2.Controls.Add(this.textBox1);
            this.splitContainer1.Panel2.Controls.Add(this.label10);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.label11);
            this.splitContainer1.Panel2.Controls.Add(this.panel5);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.panel7);
            this.splitContainer1.Panel2.Controls.Add(this.label7);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.panel6.Controls.Add(this.label22);
            this.panel6.Controls.Add(this.pictureBox97);
            this.panel6.Name = "panel6";
            this.panel6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseDown);
            this.panel6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseMove);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Name = "label22";
            this.label22.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseDown);
            this.label22.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel6_MouseMove);
            // 
            // pictureBox97
            // 
            resources.ApplyResources(this.pictureBox97, "pictureBox97");
            this.pictureBox97.Image = global::TC100.Properties.Resources.Top_Close藍;
            this.pictureBox97.Name = "pictureBox97";
            this.pictureBox97.TabStop = false;
            this.pictureBox97.Click += new System.EventHandler(this.pictureBox97_Click);
            this.pictureBox97.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox97_MouseDown);
            this.pictureBox97.MouseEnter += new System.EventHandler(this.pictureBox97_MouseEnter);
            this.pictureBox97.MouseLeave += new System.EventHandler(this.pictureBox97_MouseLeave);
            this.pictureBox97.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox97_MouseUp);
            // 
            // panel12
            // 
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Controls.Add(this.label26);
            this.panel12.Controls.Add(this.panel11);
            this.panel12.Controls.Add(this.panel10);
            this.panel12.Controls.Add(this.label34);
            this.panel12.Name = "panel12";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label26.Name = "label26";
            // 
            // panel11
            // 
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Controls.Add(this.isBestSaveCheckBox_CLOSE);
            this.panel11.Controls.Add(this.isBestSaveCheckBox_OPEN);
            this.panel11.Name = "panel11";
            // 
            // isBestSaveCheckBox_CLOSE
            // 
            resources.ApplyResources(this.isBestSaveCheckBox_CLOSE, "isBestSaveCheckBox_CLOSE");
            this.isBestSaveCheckBox_CLOSE.Checked = true;
            this.isBestSaveCheckBox_CLOSE.Name = "isBestSaveCheckBox_CLOSE";
            this.isBestSaveCheckBox_CLOSE.TabStop = true;
            this.isBestSaveCheckBox_CLOSE.UseVisualStyleBackColor = true;
            this.isBestSaveCheckBox_CLOSE.CheckedChanged += new System.EventHandler(this.isBestSaveCheckBox_CLOSE_CheckedChanged);
            // 
            // isBestSaveCheckBox_OPEN
            // 
            resources.ApplyResources(this.isBestSaveCheckBox_OPEN, "isBestSaveCheckBox_OPEN");
            this.isBestSaveCheckBox_OPEN.Name = "isBestSaveCheckBox_OPEN";
            this.isBestSaveCheckBox_OPEN.UseVisualStyleBackColor = true;
            this.isBestSaveCheckBox_OPEN.CheckedChanged += new System.EventHandler(this.isBestSaveCheckBox_OPEN_CheckedChanged);
            // 
            // panel10
            // 
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Controls.Add(this.label12);
            this.panel10.Controls.Add(this.panel15);
            this.panel10.Name = "panel10";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel15
            // 
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Controls.Add(this.label4);
            this.panel15.Controls.Add(this.label19);
            this.panel15.Controls.Add(this.weightNumericUpDown);
            this.panel15.Controls.Add(this.useDirectionComboBox);
            this.panel15.Name = "panel15";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // weightNumericUpDown
            // 
            resources.ApplyResources(this.weightNumericUpDown, "weightNumericUpDown");
            this.weightNumericUpDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.weightNumericUpDown.DecimalPlaces = 2;
            this.weightNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.weightNumericUpDown.Name = "weightNumericUpDown";
            this.weightNumericUpDown.ValueChanged += new System.EventHandler(this.weightNumericUpDown_ValueChanged);
            // 
            // useDirectionComboBox
            // 
            resources.ApplyResources(this.useDirectionComboBox, "useDirectionComboBox");
            this.useDirectionComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.useDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.useDirectionComboBox.ForeColor = System.Drawing.Color.White;
            this.useDirectionComboBox.FormattingEnabled = true;
            this.useDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("useDirectionComboBox.Items"),
            resources.GetString("useDirectionComboBox.Items1")});
            this.useDirectionComboBox.Name = "useDirectionComboBox";
            this.useDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.useDirectionComboBox_SelectedIndexChanged);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // leadComboBox
            // 
            resources.ApplyResources(this.leadComboBox, "leadComboBox");
            this.leadComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.leadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.leadComboBox.ForeColor = System.Drawing.Color.White;
            this.leadComboBox.FormattingEnabled = true;
            this.leadComboBox.Name = "leadComboBox";
            this.leadComboBox.SelectedIndexChanged += new System.EventHandler(this.leadComboBox_SelectedIndexChanged);
            // 
            // strokeComboBox
            // 
            resources.ApplyResources(this.strokeComboBox, "strokeComboBox");
            this.strokeComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.strokeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strokeComboBox.ForeColor = System.Drawing.Color.White;
            this.strokeComboBox.FormattingEnabled = true;
            this.strokeComboBox.Name = "strokeComboBox";
            this.strokeComboBox.SelectedIndexChanged += new System.EventHandler(this.strokeComboBox_SelectedIndexChanged);
            // 
            // modelComboBox
            // 
            resources.ApplyResources(this.modelComboBox, "modelComboBox");
            this.modelComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.modelComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modelComboBox.ForeColor = System.Drawing.Color.White;
            this.modelComboBox.FormattingEnabled = true;
            this.modelComboBox.Name = "modelComboBox";
            this.modelComboBox.SelectedIndexChanged += new System.EventHandler(this.modelComboBox_SelectedIndexChanged);
            // 
            // seriesComboBox
            // 
            resources.ApplyResources(this.seriesComboBox, "seriesComboBox");
            this.seriesComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.seriesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.seriesComboBox.ForeColor = System.Drawing.Color.White;
            this.seriesComboBox.FormattingEnabled = true;
            this.seriesComboBox.Name = "seriesComboBox";
            this.seriesComboBox.SelectedIndexChanged += new System.EventHandler(this.seriesComboBox_SelectedIndexChanged);
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.PulseRadiobutton);
            this.panel1.Controls.Add(this.IORadiobutton);
            this.panel1.Name = "panel1";
            // 
            // PulseRadiobutton
            // 
            resources.ApplyResources(this.PulseRadiobutton, "PulseRadiobutton");
            this.PulseRadiobutton.Name = "PulseRadiobutton";
            this.PulseRadiobutton.UseVisualStyleBackColor = true;
            this.PulseRadiobutton.CheckedChanged += new System.EventHandler(this.PulseRadiobutton_CheckedChanged);
            // 
            // IORadiobutton
            // 
            resources.ApplyResources(this.IORadiobutton, "IORadiobutton");
            this.IORadiobutton.Checked = true;
            this.IORadiobutton.Name = "IORadiobutton";
            this.IORadiobutton.TabStop = true;
            this.IORadiobutton.UseVisualStyleBackColor = true;
            this.IORadiobutton.CheckedChanged += new System.EventHandler(this.IORadiobutton_CheckedChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel14
            // 
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Controls.Add(this.comboBox4);
            this.panel14.Controls.Add(this.label14);
            this.panel14.Controls.Add(this.label13);
            this.panel14.Controls.Add(this.label15);
            this.panel14.Controls.Add(this.label17);
            this.panel14.Controls.Add(this.comboBox5);
            this.panel14.Controls.Add(this.comboBox6);
            this.panel14.Controls.Add(this.comboBox7);
            this.panel14.Controls.Add(this.comboBox8);
            this.panel14.Name = "panel14";
            // 
            // comboBox4
            // 
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.ForeColor = System.Drawing.Color.White;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Items.AddRange(new object[] {
            resources.GetString("comboBox4.Items"),
            resources.GetString("comboBox4.Items1"),
            resources.GetString("comboBox4.Items2"),
            resources.GetString("comboBox4.Items3"),
            resources.GetString("comboBox4.Items4"),
            resources.GetString("comboBox4.Items5"),
            resources.GetString("comboBox4.Items6"),
            resources.GetString("comboBox4.Items7"),
            resources.GetString("comboBox4.Items8"),
            resources.GetString("comboBox4.Items9"),
            resources.GetString("comboBox4.Items10"),
            resources.GetString("comboBox4.Items11"),
            resources.GetString("comboBox4.Items12"),
            resources.GetString("comboBox4.Items13"),
            resources.GetString("comboBox4.Items14"),
            resources.GetString("comboBox4.Items15"),
            resources.GetString("comboBox4.Items16"),
            resources.GetString("comboBox4.Items17"),
            resources.GetString("comboBox4.Items18"),
            resources.GetString("comboBox4.Items19"),
            resources.GetString("comboBox4.Items20"),
            resources.GetString("comboBox4.Items21"),
            resources.GetString("comboBox4.Items22"),
            resources.GetString("comboBox4.Items23"),
            resources.GetString("comboBox4.Items24"),
            resources.GetString("comboBox4.Items25"),
            resources.GetString("comboBox4.Items26")});
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox4_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // comboBox5
            // 
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.ForeColor = System.Drawing.Color.White;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Items.AddRange(new object[] {
            resources.GetString("comboBox5.Items"),
            resources.GetString("comboBox5.Items1"),
            resources.GetString("comboBox5.Items2"),
            resources.GetString("comboBox5.Items3"),
            resources.GetString("comboBox5.Items4"),
            resources.GetString("comboBox5.Items5"),
            resources.GetString("comboBox5.Items6"),
            resources.GetString("comboBox5.Items7"),
            resources.GetString("comboBox5.Items8"),
            resources.GetString("comboBox5.Items9"),
            resources.GetString("comboBox5.Items10")});
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            // 
            // comboBox6
            // 
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.ForeColor = System.Drawing.Color.White;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Items.AddRange(new object[] {
            resources.GetString("comboBox6.Items"),
            resources.GetString("comboBox6.Items1"),
            resources.GetString("comboBox6.Items2"),
            resources.GetString("comboBox6.Items3"),
            resources.GetString("comboBox6.Items4"),
            resources.GetString("comboBox6.Items5"),
            resources.GetString("comboBox6.Items6"),
            resources.GetString("comboBox6.Items7"),
            resources.GetString("comboBox6.Items8"),
            resources.GetString("comboBox6.Items9"),
            resources.GetString("comboBox6.Items10")});
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
            // 
            // comboBox7
            // 
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.ForeColor = System.Drawing.Color.White;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            resources.GetString("comboBox7.Items"),
            resources.GetString("comboBox7.Items1"),
            resources.GetString("comboBox7.Items2"),
            resources.GetString("comboBox7.Items3"),
            resources.GetString("comboBox7.Items4"),
            resources.GetString("comboBox7.Items5"),
            resources.GetString("comboBox7.Items6"),
            resources.GetString("comboBox7.Items7"),
            resources.GetString("comboBox7.Items8"),
            resources.GetString("comboBox7.Items9"),
            resources.GetString("comboBox7.Items10")});
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox7_SelectedIndexChanged);
            // 
            // comboBox8
            // 
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.ForeColor = System.Drawing.Color.White;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            resources.GetString("comboBox8.Items"),
            resources.GetString("comboBox8.Items1"),
            resources.GetString("comboBox8.Items2"),
            resources.GetString("comboBox8.Items3"),
            resources.GetString("comboBox8.Items4"),
            resources.GetString("comboBox8.Items5"),
            resources.GetString("comboBox8.Items6"),
            resources.GetString("comboBox8.Items7"),
            resources.GetString("comboBox8.Items8"),
            resources.GetString("comboBox8.Items9"),
            resources.GetString("comboBox8.Items10")});
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox8_SelectedIndexChanged);
            // 
            // Positive_US
            // 
            resources.ApplyResources(this.Positive_US, "Positive_US");
            this.Positive_US.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Positive_US.DecimalPlaces = 2;
            this.Positive_US.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Positive_US.Name = "Positive_US";
            this.Positive_US.ValueChanged += new System.EventHandler(this.Positive_US_ValueChanged);
            this.Positive_US.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Positive_US_MouseDown);
            // 
            // panel13
            // 
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Controls.Add(this.panel4);
            this.panel13.Controls.Add(this.label16);
            this.panel13.Controls.Add(this.panel3);
            this.panel13.Controls.Add(this.panel8);
            this.panel13.Controls.Add(this.label6);
            this.panel13.Controls.Add(this.label21);
            this.panel13.Name = "panel13";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.radioButton3);
            this.panel4.Controls.Add(this.radioButton4);
            this.panel4.Name = "panel4";
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Checked = true;
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.TabStop = true;
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.radioButton7);
            this.panel3.Controls.Add(this.radioButton8);
            this.panel3.Name = "panel3";
            // 
            // radioButton7
            // 
            resources.ApplyResources(this.radioButton7, "radioButton7");
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.TabStop = true;
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            // 
            // radioButton8
            // 
            resources.ApplyResources(this.radioButton8, "radioButton8");
            this.radioButton8.Checked = true;
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.TabStop = true;
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Controls.Add(this.radioButton10);
            this.panel8.Controls.Add(this.radioButton13);
            this.panel8.Name = "panel8";
            // 
            // radioButton10
            // 
            resources.ApplyResources(this.radioButton10, "radioButton10");
            this.radioButton10.Checked = true;
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.TabStop = true;
            this.radioButton10.UseVisualStyleBackColor = true;
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            // 
            // radioButton13
            // 
            resources.ApplyResources(this.radioButton13, "radioButton13");
            this.radioButton13.Name = "radioButton13";
            this.radioButton13.UseVisualStyleBackColor = true;
            this.radioButton13.CheckedChanged += new System.EventHandler(this.radioButton13_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::TC100.Properties.Resources.ad1;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.White;
            this.label30.Name = "label30";
            // 
            // motorDirectionComboBox
            // 
            resources.ApplyResources(this.motorDirectionComboBox, "motorDirectionComboBox");
            this.motorDirectionComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(75)))), ((int)(((byte)(73)))));
            this.motorDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.motorDirectionComboBox.ForeColor = System.Drawing.Color.White;
            this.motorDirectionComboBox.FormattingEnabled = true;
            this.motorDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("motorDirectionComboBox.Items"),
            resources.GetString("motorDirectionComboBox.Items1"),
            resources.GetString("motorDirectionComboBox.Items2"),
            resources.GetString("motorDirectionComboBox.Items3"),
            resources.GetString("motorDirectionComboBox.Items4"),
            resources.GetString("motorDirectionComboBox.Items5")});
            this.motorDirectionComboBox.Name = "motorDirectionComboBox";
            this.motorDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.motorDirectionComboBox_SelectedIndexChanged);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label32.Name = "label32";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.White;
            this.label31.Name = "label31";
            // 
            // label160
            // 
            resources.ApplyResources(this.label160, "label160");
            this.label160.BackColor = System.Drawing.Color.White;
            this.label160.Name = "label160";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label157
            // 
            resources.ApplyResources(this.label157, "label157");
            this.label157.Name = "label157";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label23.Name = "label23";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label28.Name = "label28";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label25.Name = "label25";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label24.Name = "label24";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            this.label27.Name = "label27";
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Controls.Add(this.dataGridView1);
            this.panel9.Controls.Add(this.pictureBox1);
            this.panel9.Name = "panel9";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(58)))), ((int)(((byte)(57)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微軟正黑體", 8F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(88)))), ((int)(((byte)(111)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::TC100.Properties.Resources.確定;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.panel2);
            this.panel5.Name = "panel5";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.ABRadiobutton);
            this.panel2.Controls.Add(this.DirRadiobutton);
            this.panel2.Controls.Add(this.CWRadiobutton);
            this.panel2.Name = "panel2";
            // 
            // ABRadiobutton
            // 
            resources.ApplyResources(this.ABRadiobutton, "ABRadiobutton");
            this.ABRadiobutton.Name = "ABRadiobutton";
            this.ABRadiobutton.UseVisualStyleBackColor = true;
            this.ABRadiobutton.CheckedChanged += new System.EventHandler(this.ABRadiobutton_CheckedChanged);
            // 
            // DirRadiobutton
            // 
            resources.ApplyResources(this.DirRadiobutton, "DirRadiobutton");
            this.DirRadiobutton.Name = "DirRadiobutton";
            this.DirRadiobutton.UseVisualStyleBackColor = true;
            this.DirRadiobutton.CheckedChanged += new System.EventHandler(this.DirRadiobutton_CheckedChanged);
            // 
            // CWRadiobutton
            // 
            resources.ApplyResources(this.CWRadiobutton, "CWRadiobutton");
            this.CWRadiobutton.Checked = true;
            this.CWRadiobutton.Name = "CWRadiobutton";
            this.CWRadiobutton.TabStop = true;
            this.CWRadiobutton.UseVisualStyleBackColor = true;
            this.CWRadiobutton.CheckedChanged += new System.EventHandler(this.CWRadiobutton_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.radioButton12);
            this.panel7.Controls.Add(this.radioButton11);
            this.panel7.Name = "panel7";
            // 
            // radioButton12
            // 
            resources.ApplyResources(this.radioButton12, "radioButton12");
            this.radioButton12.Checked = true;
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.TabStop = true;
            this.radioButton12.UseVisualStyleBackColor = true;
            // 
            // radioButton11
            // 
            resources.ApplyResources(this.radioButton11, "radioButton11");
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // Form8
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form8";
            this.Load += new System.EventHandler(this.Form8_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox97)).EndInit();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weightNumericUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Positive_US)).EndInit();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
