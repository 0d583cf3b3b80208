using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE
{
    /// <summary>
    /// Opens data files of the session's company folder by name and type ("master", "prm" for Master.PRM) and hands out their file numbers.
    /// </summary>
    public class FileOpenerUtility
    {
        public short OpenDataFile(string name, string type)
        {
            return DataFileHandles.Open(CRESessionFactory.GetCRESession().CompanyDataFolder, name + "." + type);
        }

        public void CloseDataFile(short fileNum)
        {
            DataFileHandles.Close(fileNum);
        }
    }
}
