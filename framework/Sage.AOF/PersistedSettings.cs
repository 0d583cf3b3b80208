using System.IO;
using System.Xml.Serialization;

namespace Sage.AOF
{
    /// <summary>
    /// Settings of type <typeparamref name="T"/> kept for the user between runs, under a folder and a name
    /// (an XML file in the user's application data).
    /// </summary>
    public class PersistedSettings<T> where T : new()
    {
        private readonly string _path;

        public PersistedSettings(string folderName, string settingsName)
        {
            _path = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Sage", folderName, settingsName + ".xml");
            Data = new T();
        }

        public T Data { get; private set; }

        /// <returns>False when nothing was saved yet.</returns>
        public bool Load()
        {
            if (!File.Exists(_path))
            {
                return false;
            }
            using (Stream stream = File.OpenRead(_path))
            {
                Data = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            return true;
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            using (Stream stream = File.Create(_path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, Data);
            }
        }
    }
}
