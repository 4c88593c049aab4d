namespace XC100
{
    partial class Form1
    {
        private void hex_MakeDataTable3()
        {
            hex_table3.Rows.Clear();

            //XC100
            if (Release_XC100 == Ver1 || Release_XC100 == Ver2)
            {
                string msg = "";
                string sum = "";

                //00
                System.Data.DataRow dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //01
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //02
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //03
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //04
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //05
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //06
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //07
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //08
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //09
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //0F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 30 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //10
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //11
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //12
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //13
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //14
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //15
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //16
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //17
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //18
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //19
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //1F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 31 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //20
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //21
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //22
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //23
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //24
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //25
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //26
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //27
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //28
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //29
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //2F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 32 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //30
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //31
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //32
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //33
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //34
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //35
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //36
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //37
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //38
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //39
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //3F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 33 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);


                //40
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //41
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //42
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //43
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //44
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //45
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //46
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //47
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //48
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //49
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //4F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 34 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //50
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //51
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //52
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //53
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //54
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //55
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //56
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //57
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //58
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //59
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //5F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 35 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //60
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //61
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //62
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //63
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //64
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //65
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //66
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //67
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //68
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //69
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //6F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 36 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //70
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 30 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //71
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 31 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //72
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 32 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //73
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 33 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //74
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 34 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //75
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 35 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //76
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 36 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //77
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 37 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //78
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 38 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //79
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 39 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7A
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 41 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7B
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 42 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7C
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 43 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7D
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 44 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7E
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 45 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);

                //7F
                dr = hex_table3.NewRow();
                msg = SW_NUM + " 30 33 39 37 46 30 30 30 30 45";
                sum = LRC2(msg);
                sum = sum.ToUpper();
                sum = convert16(sum);
                sum = sum.TrimEnd();
                sum = msg + " " + sum;
                dr["msg"] = "3A " + sum + " 0D 0A";
                hex_table3.Rows.Add(dr);


            }
        }
    }
}
