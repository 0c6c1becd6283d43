namespace ElroLio.Driver.OBD2.Defines.OBD2
{
    /// <summary>
    /// Whether a VIN write should be tried again: new SaveState(0) starts a write loop (retry),
    /// new SaveState(false) ends it.
    /// </summary>
    public struct SaveState
    {
        private readonly bool retry;
        public SaveState(int Attempts) { retry = true; }
        public SaveState(bool Retry) { retry = Retry; }
        public bool Retry { get { return retry; } }
    }
}
