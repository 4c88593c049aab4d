using System;
using System.Threading;
using System.Windows.Forms;

namespace XC100
{
    public partial class Form1 : Form
    {
        /// <summary>點讀取: the 128 point blocks (Perform_value_connection9, firmware step 1).</summary>
        private void pic_TB7_Click(object sender, EventArgs e)
        {
            Toolbar_stop();
            first_mm_key = 0;       // the points page converts what is read once more, as after connecting
            Toolbar_job(1, 128, Perform_value_connection9);
        }

        /// <summary>參數讀取: the parameter reads of hex_table4 (Perform_value_connection10, step 2).</summary>
        private void pic_TB8_Click(object sender, EventArgs e)
        {
            Toolbar_stop();
            hex_MakeDataTable4();
            Toolbar_job(2, hex_table4.Rows.Count, Perform_value_connection10);
        }

        /// <summary>點回寫: every point (Point_Writeback_MakeDataTable, Perform_value_connection6, step 3).</summary>
        private void pic_TB9_Click(object sender, EventArgs e)
        {
            All_written_key = 0;
            Point_write_start();
        }

        /// <summary>
        /// 參數回寫: the motor type check (Perform_value_connection12, step 4), then Form3's
        /// confirmation in timer20, which opens its own progress window.
        /// </summary>
        private void pic_TB10_Click(object sender, EventArgs e)
        {
            Toolbar_stop();
            All_written_key = 0;
            Toolbar_job(4, 0, Perform_value_connection12);
        }

        /// <summary>
        /// 全部回寫: the points as pic_TB9; at their end ModbusRxProcess6 starts timer37, which
        /// goes on through the motor type check to timer38 writing every parameter.
        /// </summary>
        private void pic_TB11_Click(object sender, EventArgs e)
        {
            All_written_key = 1;
            Point_write_start();
        }

        private void Point_write_start()
        {
            Toolbar_stop();
            // As timer20 writes: no page change starts the monitor again before the job's end.
            Write_key = 1;
            All_Point_Write_key = 1;
            Point_Writeback_MakeDataTable();
            Toolbar_job(3, point_change_Instruction_table.Rows.Count, Perform_value_connection6);
        }

        /// <summary>
        /// Stops the monitor exchange as pic_TB13 does, but for timer9, whose later port close
        /// would cut the job short; the grid shown is kept in its table, and no later seed()
        /// takes it back over what the job reads or converts.
        /// </summary>
        private void Toolbar_stop()
        {
            part_DGV.EndEdit();
            point_DGV.EndEdit();
            Action_stop();
            timer9.Enabled = false;
            SendData2_key = 1;
            seed();
            t1 = -1;
        }

        /// <summary>
        /// Opens the progress window for max steps counted from 0 (none for 0). Once the
        /// monitor's last exchange has ended, with new data (timer22_Tick's new_data_key branch)
        /// the firmware check picks the job by timer22_Firmware_check; on a link the job starts
        /// at once.
        /// </summary>
        private void Toolbar_job(int step, int max, MethodInvoker job)
        {
            if (max > 0)
            {
                FM6 = new Form6();
                FM6.Show(this);
                FM6.FM6_Bar_max(max);
                progressBar1.Maximum = max;
            }
            unk = 0;
            timer22_Firmware_check = step;
            MethodInvoker start = (new_data_key == 1) ? Perform_value_connection13 : job;
            Thread wait = new Thread(() =>
            {
                while (sending)
                {
                    Thread.Sleep(10);
                }
                BeginInvoke(start);
            });
            wait.IsBackground = true;
            wait.Start();
        }
    }
}
