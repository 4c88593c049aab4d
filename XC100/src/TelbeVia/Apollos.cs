/*
 * Collects every record of one Apollo file as an Apollo object, along with the distinct model
 * series they belong to. A first Apollo at index 0 supplies the record count items, then one
 * Apollo is built for each index from 0 to items-1, so the file is read items+1 times and record 0
 * twice. Each model's leading capital letters become its series name, with names starting CS, CB
 * or DM folded to those two letters. series keeps first-seen order without duplicates, while
 * apollos keeps one entry per record in file order.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TelbeVia
{
    public class Apollos : FileUtil
    {
        int singleAxisOrGripper;
        public List<string> series = new List<string>();
        public List<Apollo> apollos = new List<Apollo>();
        /// <summary>
        /// Captures a run of capital letters that needs at least one more character after it: CSX10
        /// gives CSX, and a model with no match gives an empty series name.
        /// </summary>
        Regex modelReg = new Regex(@"([A-Z]+).+");
        String firmware;
        /// <summary>
        /// Each pattern needs a character after the two letters, so CSX becomes CS, while CS alone
        /// is left unchanged and already equals the key.
        /// </summary>
        Dictionary<string, Regex> specialSeriesRegex = new Dictionary<string, Regex>() {
            {"CS",new Regex(@"^CS.+")},
            {"CB",new Regex(@"^CB.+")},
            {"DM",new Regex(@"^DM.+")}
        };

        public Apollos(int singleAxisOrGripper, String firmware)
        {
            this.singleAxisOrGripper = singleAxisOrGripper;
            this.firmware = firmware;
            GetItems();
        }

        private void GetItems()
        {
            Apollo a = new Apollo(this.singleAxisOrGripper, this.firmware, 0);
            int items = a.items;
            for (int i = 0; i < items; i++)
            {
                a = new Apollo(this.singleAxisOrGripper, this.firmware, i);
                Match m = modelReg.Match(a.model);
                String tmpSeallies = m.Groups[1].Value;
                foreach (String specialKey in this.specialSeriesRegex.Keys)
                    if (this.specialSeriesRegex[specialKey].IsMatch(tmpSeallies))
                        tmpSeallies = specialKey;

                if (!series.Contains(tmpSeallies)) series.Add(tmpSeallies);
                apollos.Add(a);
            }
        }
    }
}
