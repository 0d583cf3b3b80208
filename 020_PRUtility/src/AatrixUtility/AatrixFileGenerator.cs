namespace AatrixUtility
{
    /// <summary>
    /// Base of the Aatrix file generators: the data folder, the AUF to write, the reporting period and the Aatrix key.
    /// </summary>
    public class AatrixFileGenerator
    {
        /// <summary>The AUF version and data kind written in the header.</summary>
        protected const string VER = "1.0";
        protected const string DAT = "PAYROLL";

        protected string m_dataPath;
        protected string m_outputPath;
        protected string m_startDate;
        protected string m_endDate;
        protected int m_reportingYear;
        protected string m_key;

        public AatrixFileGenerator(string dataPath, string outputPath, string startDate, string endDate, int year, int quarter, int month, string key)
        {
            m_dataPath = dataPath;
            m_outputPath = outputPath;
            m_startDate = startDate;
            m_endDate = endDate;
            m_reportingYear = year;
            m_key = key;
        }
    }
}
