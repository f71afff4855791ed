namespace DalsaRio.EntityObjects
{
    /// <summary>
    /// One setting: its key and its value as text.
    /// </summary>
    public class PWSettingEO
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public PWSettingEO()
        {
        }

        public PWSettingEO(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
