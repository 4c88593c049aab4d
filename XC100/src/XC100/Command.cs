using System;
using System.Text;

namespace XC100
{
    /// <summary>
    /// One Modbus command before framing: ToASCIIModBus gives the hex-ASCII byte tokens of the
    /// function code, the address and the word count, without the station number and the LRC.
    /// </summary>
    public class Command
    {
        public enum StatusCode { Read = 3 }

        StatusCode status;
        string adr;
        int n;
        int words;
        string data;

        public Command(StatusCode status, string adr, int n, int words, string data)
        {
            this.status = status;
            this.adr = adr;
            this.n = n;
            this.words = words;
            this.data = data;
        }

        public string ToASCIIModBus()
        {
            string text = ((int)status).ToString("X2") + adr + words.ToString("X4") + data;
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                sb.Append(sb.Length == 0 ? "" : " ").Append(((int)c).ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
