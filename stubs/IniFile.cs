// A stand-in for the host program that loads this layer: the host's ini file reader and writer,
// handing the work on to the ini-parser-netstandard package.
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace renvofen.micaps3
{
    public class IniFile
    {
        private readonly string path;
        private readonly FileIniDataParser parser = new FileIniDataParser();

        public IniFile(string path)
        {
            this.path = path;
        }

        public string ReadString(string section, string key, string defaultValue)
        {
            if (!File.Exists(path))
                return defaultValue;
            KeyDataCollection keys = parser.ReadFile(path, Encoding.UTF8)[section];
            string value = keys == null ? null : keys[key];
            return value ?? defaultValue;
        }

        public void WriteString(string section, string key, string value)
        {
            IniData data = File.Exists(path) ? parser.ReadFile(path, Encoding.UTF8) : new IniData();
            data.Sections.AddSection(section);
            data[section][key] = value;
            parser.WriteFile(path, data, Encoding.UTF8);
        }
    }
}
