namespace ElroLio.Toolbox.Core.Managers.Objects
{
    /// <summary>
    /// One Video element of a catalogue feature: its name, version, whether it is kept on disk, its
    /// key and its text (the video's location).
    /// </summary>
    public class XMLVideo
    {
        public string Name { get; set; }
        public string Version { get; set; }
        public bool OnDisk { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
