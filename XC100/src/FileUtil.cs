/*
 * Provides the file helpers that Apollo and Apollos inherit. FileRead returns a file's text with
 * CRLF line breaks, which GetMotorTypeIndex and Apollo then split into lines. Every instance,
 * including each subclass instance, creates its own Config to supply the path templates used here.
 * Two nested classes stand apart: IniFile reads and writes one INI file through the Win32 profile
 * functions, and FileStatus tests whether a file can be opened for read and write.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;

public class FileUtil
{
    /// <summary>
    /// Each FileUtil, and so each Apollo, builds a fresh Config, so path templates come from
    /// Config's field initialisers rather than from a shared instance.
    /// </summary>
    protected Config config = new Config();

    /// <summary>
    /// Returns the whole file with every line ending normalised to CR LF, including a
    /// trailing one after the last line.
    /// </summary>
    public string FileRead(string fileName)
    {
        // An empty file yields an empty string. A missing or unreadable file raises from the
        // StreamReader and is rethrown to the caller.
        StringBuilder sb = new StringBuilder();
        try
        {
            // Text is decoded with the runtime's default encoding, so a file saved in another
            // encoding may decode wrongly.
            using (StreamReader sr = new StreamReader(fileName, Encoding.Default))
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    sb.Append(line).Append("\r\n");   // the readers split on CRLF, also where NewLine is LF
                }
            }
        }
        catch (Exception e)
        {
            throw e;
        }
        return sb.ToString();
    }

    public void FileWrite(string fileName, string content)
    {
        try
        {
            // File.AppendText creates the file if it is missing and adds content plus a line break
            // at the end; the directory must already exist.
            using (StreamWriter sw = File.AppendText(fileName))
            {
                sw.WriteLine(content);
            }

        }
        catch (Exception e)
        {
            // Failures are only printed to the console, so callers get no sign that nothing was
            // written.
            Console.WriteLine("The file could not be write [" + fileName + "] :" + e.ToString());
        }
    }

    /// <summary>
    /// Leaves dir as an empty directory: an existing one is removed with all its contents first,
    /// then recreated.
    /// </summary>
    public void FileCreate(string dir)
    {
        if (Directory.Exists(dir))
        {
            DeleteFiles(dir);
        }
        Directory.CreateDirectory(dir);
    }

    public void DeleteFiles(string dir)
    {
        if (Directory.Exists(dir))
        {
            string[] fileOrDirs = Directory.GetFileSystemEntries(dir);
            foreach (string fileOrDir in fileOrDirs)
            {
                // Entries that are not files are treated as subdirectories and emptied recursively
                // first, because Directory.Delete without a recursive flag fails on a non-empty
                // directory.
                if (File.Exists(fileOrDir))
                    File.Delete(fileOrDir);
                else
                    DeleteFiles(fileOrDir);
            }
            Directory.Delete(dir);
        }
    }

    public void OpenFile(string fileName)
    {
        String fn = fileName;

        Process p = new Process();
        p.StartInfo.FileName = fn;
        // Start throws if fileName cannot be started; nothing here catches that error or waits for
        // the process.
        p.Start();
    }

    public void DirectoryCopy(string sourceDirName, string destDirName, bool copySubDirs)
    {
        DirectoryInfo dir = new DirectoryInfo(sourceDirName);

        if (!dir.Exists)
        {
            // Checked first, so a missing source fails before any destination directory is
            // created.
            throw new DirectoryNotFoundException(
                "Source directory does not exist or could not be found: "
                + sourceDirName);
        }

        // Get the subdirectories for the specified directory.
        DirectoryInfo[] dirs = dir.GetDirectories();

        // If the destination directory doesn't exist, create it. 
        if (!Directory.Exists(destDirName))
        {
            Directory.CreateDirectory(destDirName);
        }

        // Get the files in the directory and copy them to the new location.
        FileInfo[] files = dir.GetFiles();
        foreach (FileInfo file in files)
        {
            string temppath = Path.Combine(destDirName, file.Name);
            // Overwrite is false, so a file already at the destination makes CopyTo throw
            // IOException and stops the copy part way.
            file.CopyTo(temppath, false);
        }

        // If copying subdirectories, copy them and their contents to new location. 
        if (copySubDirs)
        {
            foreach (DirectoryInfo subdir in dirs)
            {
                string temppath = Path.Combine(destDirName, subdir.Name);
                // Repeats the same steps one level down: source/a.txt and source/sub/b.txt become
                // dest/a.txt and dest/sub/b.txt.
                DirectoryCopy(subdir.FullName, temppath, copySubDirs);
            }
        }
    }

    /// <summary>
    /// Returns the zero-based line number of the first line in the controller's motor index file
    /// that contains motorName as a substring, or -1 when none does. With lines AB12 then AB1,
    /// searching AB1 returns 0, and an empty motorName always returns 0. FileRead's trailing CRLF
    /// adds one empty final item, and a '|' inside a line would split that line and shift every
    /// later index.
    /// </summary>
    public int GetMotorTypeIndex(string controller, string motorName)
    {
        string str = FileRead(String.Format(config.MOTOR_INDEX_FILENAME, controller));
        string[] items = str.Replace("\r\n", "|").Split('|');
        for (int i = 0; i < items.Length; i++)
            if (items[i].Contains(motorName))
                return i;
        return -1;
    }

    public void CreateLog(string logFilePath, string logFileName)
    {
    }

    /// <summary>
    /// INI檔的IO操作
    /// </summary>
    public class IniFile
    {
        string Path;
        /// <summary>
        /// The default section name and the default file stem are both the executing assembly's
        /// name.
        /// </summary>
        string EXE = Assembly.GetExecutingAssembly().GetName().Name;

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern long WritePrivateProfileString(string Section, string Key, string Value, string FilePath);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

        public IniFile(string IniPath = null)
        {
            // A relative IniPath is resolved against the current working directory at
            // construction, so later directory changes do not move the file.
            Path = new FileInfo(IniPath ?? EXE + ".ini").FullName.ToString();
        }

        public string Read(string Key, string Section = null)
        {
            var RetVal = new StringBuilder(255);
            // The buffer holds 255 characters, so longer values come back cut short. A missing key
            // or section returns an empty string through the empty default.
            GetPrivateProfileString(Section ?? EXE, Key, "", RetVal, 255, Path);
            return RetVal.ToString();
        }

        public void Write(string Key, string Value, string Section = null)
        {
            WritePrivateProfileString(Section ?? EXE, Key, Value, Path);
        }

        public void DeleteKey(string Key, string Section = null)
        {
            // A null value makes WritePrivateProfileString remove the key, and a null key, as in
            // DeleteSection, removes the whole section.
            Write(Key, null, Section ?? EXE);
        }

        public void DeleteSection(string Section = null)
        {
            Write(null, null, Section ?? EXE);
        }

        public bool KeyExists(string Key, string Section = null)
        {
            // A key present with an empty value reads the same as a missing one, so it reports
            // false.
            return Read(Key, Section).Length > 0;
        }
    }

    /// <summary>
    /// 檔案占用檢測
    /// </summary>
    public class FileStatus
    {
        [DllImport("kernel32.dll")]
        static extern IntPtr _lopen(string lpPathName, int iReadWrite);
        [DllImport("kernel32.dll")]
        static extern bool CloseHandle(IntPtr hObject);
        const int OF_READWRITE = 2;
        const int OF_SHARE_DENY_NONE = 0x40;
        static readonly IntPtr HFILE_ERROR = new IntPtr(-1);

        // if -1, file not exist
        // if 0, file is not being used by another system.
        // if 1, file being used by another system.
        public static int FileIsOpen(string fileFullName)
        {
            if (!File.Exists(fileFullName))
            {
                //File is not exist
                return -1;
            }
            // _lopen returns HFILE_ERROR whenever the open fails, so 1 comes back for any failure,
            // such as lack of permission, and not only when another process holds the file.
            IntPtr hFile = _lopen(fileFullName, OF_READWRITE | OF_SHARE_DENY_NONE);
            // The handle is cut to 32 bits before comparing, matching the int-sized HFILE that
            // _lopen returns.
            if (unchecked((int)hFile.ToInt64()) == HFILE_ERROR.ToInt32())
            {
                //文件被打開
                return 1;
            }
            // Closing the handle at once keeps the check itself from holding the file open.
            CloseHandle(hFile);
            return 0;
        }
    }

}
