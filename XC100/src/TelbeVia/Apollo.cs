/*
 * Loads one record, selected by systemTypeIndex, from the Apollo .prx file for a given controller,
 * firmware and machine system. The constructor does all the work, so a new Apollo either has its
 * public fields filled or throws. The file text from FileRead is cut at each line break and each
 * '=' into one flat token array. Header values sit at fixed positions, and each record's fields
 * sit at the record's base, systemTypeIndex times total, plus a fixed offset.
 */
using System;

namespace TelbeVia
{
    public class Apollo : FileUtil
    {
        public int pulseDen;
        public decimal encoder;
        public string model;
        public string motorType;
        public int systemTypeIndex;
        public string stroke;
        public string[] strokes;
        public string wavenumber;
        public string[] leads;
        public int total, items;
        private int singleAxisOrGripper;
        private String controller;
        private String firmware;
        private int totalStringIndex = 3;
        private int itemsStringIndex = 1;
        private int encoderStringIndex = 25;
        private int pulseDenStringIndex = 27;
        private int modelStringIndex = 5;
        private int motorTypeStringIndex = 31;
        private int strokeStringIndex = 19;
        private int leadStringIndex = 23;
        /// <summary>
        /// firmware must have at least five characters, or Substring throws before any file is
        /// read. The first five name the controller folder, and the whole string names the firmware
        /// folder.
        /// </summary>
        public Apollo(int singleAxisOrGripper, String firmware, int systemTypeIndex)
        {
            this.systemTypeIndex = systemTypeIndex;
            this.singleAxisOrGripper = singleAxisOrGripper;
            this.firmware = firmware;
            controller = firmware.Substring(0, 5);
            GetItems();
        }

        private void GetItems()
        {
            String strAll = String.Empty;
            String filename = "";

            // Any value other than SingleAxis (0) or Gripper (1) leaves filename empty. FileRead
            // then throws outside the try below, so that error reaches the caller without the
            // Apollo file message.
            if (singleAxisOrGripper == (int)Config.MACHINE_SYSTEM.SingleAxis)
                filename = String.Format(config.SINGLE_AXIS_APOLLO_PATH_FORMAT, controller, firmware);
            else if (singleAxisOrGripper == (int)Config.MACHINE_SYSTEM.Gripper)
                filename = String.Format(config.GRIPPER_APOLLO_PATH_FORMAT, controller, firmware);

            strAll = FileRead(filename);
            try
            {
                // If each line is key=value, keys land at even indices and values at odd ones,
                // which is why every offset here is odd. For example, lines A=5 and B=7 give
                // tokens A, 5, B, 7 and a trailing empty one, so index 1 is 5 and index 3 is 7.
                string[] strGroup = strAll.Replace("\r\n", "=").Split('=');
                string[] tmpModels = new string[int.Parse(strGroup[itemsStringIndex])];

                total = int.Parse(strGroup[totalStringIndex]);
                items = int.Parse(strGroup[itemsStringIndex]);

                // With total 16 and systemTypeIndex 2 the base is 32, so encoder is token 57,
                // model 37, pulseDen 59, motorType 63, stroke 51, leads 55 and wavenumber 61. An
                // index past the end or a non-integer value is caught below and rethrown with the
                // file name.
                encoder = Convert.ToInt32(strGroup[systemTypeIndex * total + encoderStringIndex]);
                model = strGroup[systemTypeIndex * total + modelStringIndex];
                pulseDen = Convert.ToInt32(strGroup[systemTypeIndex * total + pulseDenStringIndex]);
                motorType = strGroup[systemTypeIndex * total + motorTypeStringIndex];
                stroke = strGroup[systemTypeIndex * total + strokeStringIndex];

                // When model has no hyphen, strokes is not assigned and stays null.
                if (model.Contains("-"))
                {
                    var tmpList = new System.Collections.Generic.List<string>();
                    // Scans every line of the whole file, not just this record, collecting each
                    // hyphenated line that contains the model's part before the hyphen.
                    foreach (String modelStr in strAll.Replace("\r\n", "|").Split('|'))
                    {
                        // Drops everything from the first hyphen on, so AB12-100 becomes AB12.
                        string modelLeft = System.Text.RegularExpressions.Regex.Replace(model, "-.+", "");
                        if (modelStr.Contains("-") && modelStr.Contains(modelLeft))
                        {
                            // Keeps only the text after the last hyphen of the whole line:
                            // X=AB12-100 gives 100, and A-B-C gives C.
                            string modelRight = System.Text.RegularExpressions.Regex.Replace(modelStr, ".+-", "");
                            tmpList.Add(modelRight);
                        }
                    }
                    strokes = tmpList.ToArray();
                }

                // Split on commas without trimming, so any spaces after commas stay in the items.
                leads = strGroup[systemTypeIndex * total + leadStringIndex].Split(',');
                wavenumber = strGroup[systemTypeIndex * total + 29];
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw new Exception("Apollo file read error [" + filename + "]. " + ex.Message);
            }
        }
    }
}
