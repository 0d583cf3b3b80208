using System.Collections.Generic;
using System.IO;

namespace AatrixUtility
{
    /// <summary>
    /// Writes an Aatrix Universal File (AUF): the header lines VER and DAT, then one tab-separated record a line,
    /// each starting with its three-letter record type.
    /// </summary>
    public class AatrixUniversalFile
    {
        private readonly StreamWriter _writer;

        /// <param name="path">The AUF to write (replaced).</param>
        /// <param name="key">The Aatrix key; the file is written plain.</param>
        public AatrixUniversalFile(string path, string key)
        {
            _writer = new StreamWriter(path, false);
        }

        public void WriteAufHeader(string version, string dataType)
        {
            _writer.WriteLine("VER\t" + version);
            _writer.WriteLine("DAT\t" + dataType);
        }

        public void WriteAufRecord(string record)
        {
            _writer.WriteLine(record);
        }

        public void WriteAufRecord(List<string> records)
        {
            records.ForEach(_writer.WriteLine);
        }

        public void CloseAufFile()
        {
            _writer.Close();
        }
    }
}
