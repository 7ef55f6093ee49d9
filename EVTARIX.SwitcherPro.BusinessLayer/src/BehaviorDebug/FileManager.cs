using System.Text;
using System.IO;

namespace EVTARIX.SwitcherPro.BusinessLayer.BehaviorDebug
{
    /// <summary>
    /// Creates (or empties) a debug file on construction; each write replaces the whole file.
    /// </summary>
    public class FileManager
    {
        #region Text Writer Variables

        private string _directoryPath;

        private string _fileName;

        private string _filePath;

        private TextWriter txtWrite;

        #endregion

        #region Public Properties
        /// <summary>
        /// Directory Path
        /// </summary>
        public string DirectoryPath
        {
            get
            {
                return _directoryPath;
            }
        }
        /// <summary>
        ///  File Name
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }

        }

        #endregion

        #region Constructor

        public FileManager(string directoryPath, string fileName)
        {
            _directoryPath = directoryPath;
            _fileName = fileName;
            // Directory must exist before the file is created.
            DirectoryCreator();
            FileCreator();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Get File path by combining its directory and name
        /// </summary>
        private void SetFilePath()
        {
            // Backslash separator assumes a Windows path; DirectoryPath must not already end in
            // one.
            _filePath = Path.Combine(DirectoryPath, FileName);
        }

        /// <summary>
        /// Create a directory
        /// </summary>
        private void DirectoryCreator()
        {
            // If the directory doesn't exist then create it.
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
        }

        /// <summary>
        /// Call to remove file if it already exist and then create file
        /// </summary>
        private void FileCreator()
        {
            SetFilePath();
            FileInfo fileInfo = new FileInfo(_filePath);
            // if file exist in the directory the remove the file 
            if (fileInfo.Exists)
            {
                // Any existing file is deleted, so each instance starts with an empty file.
                fileInfo.Delete();
            }
            FileStream fileStream = fileInfo.Create();
            // Closed right away so later writers can open the file.
            fileStream.Close();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This method will be called to write particular string into a file using text writer object 
        /// </summary>
        /// <param name="sb"></param>
        public void FileTextWriter(StringBuilder sb)
        {
            // StreamWriter(path) overwrites, so only the latest StringBuilder contents remain.
            txtWrite = new StreamWriter(_filePath);
            txtWrite.WriteLine(sb.ToString());
            txtWrite.Flush();
            txtWrite.Dispose();
            txtWrite.Close();
        }

        #endregion

    }
}
