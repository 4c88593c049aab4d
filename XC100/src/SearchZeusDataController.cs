using System;
using System.Data;
using System.Linq;

/// <summary>
/// Reads the detection data file ./{controller}/PRX/Zeus.prx: a comma-separated file whose first
/// line is the header and whose columns follow Config.DETECTION_FILE_COLUMNS.
/// </summary>
public class SearchZeusDataController : FileUtil
{
    string fileName;

    public SearchZeusDataController(string controller)
    {
        fileName = String.Format(config.ZEUS_FILENAME_FORMAT, controller);
    }

    /// <summary>
    /// Every data line as a row; the columns are named and ordered as DETECTION_FILE_COLUMNS.
    /// </summary>
    public DataTable ReadAll()
    {
        DataTable table = new DataTable();
        foreach (string column in config.DETECTION_FILE_COLUMNS.Split(','))
        {
            table.Columns.Add(column);
        }
        string[] lines = FileRead(fileName).Replace("\r\n", "\n").Split('\n');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i] != "")
            {
                table.Rows.Add(lines[i].Split(','));
            }
        }
        return table;
    }

    /// <summary>
    /// The row for the filter's model, lead, use direction and motor direction (any direction of
    /// the same MOTOR_DIRECTION_KIND) with the given load. Without such a load it throws
    /// "查無此荷重, 最大荷重: {max}kg", max being the largest load of the matching rows.
    /// </summary>
    public DataRow ReadZeusImportCreateData(SearchDataModel.Filter filter, decimal load)
    {
        string[] kind = config.MOTOR_DIRECTION_KIND.First(dirs => dirs.Contains(filter.MotorDirection));
        DataRow[] rows = ReadAll().AsEnumerable().Where(row =>
            row["型號"].ToString() == filter.Model &&
            row["導程"].ToString() == filter.Lead &&
            row["使用方向"].ToString() == filter.UseDirection &&
            kind.Contains(row["馬達方向"].ToString())).ToArray();
        decimal max = 0;
        foreach (DataRow row in rows)
        {
            decimal rowLoad = decimal.Parse(row["荷重"].ToString());
            if (rowLoad == load)
            {
                return row;
            }
            max = Math.Max(max, rowLoad);
        }
        throw new Exception("查無此荷重, 最大荷重: " + max + "kg");
    }
}
