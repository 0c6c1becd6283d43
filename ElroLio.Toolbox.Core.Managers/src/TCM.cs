namespace ElroLio.Toolbox.Core.Managers
{
    /// <summary>
    /// The program parts that report issues through MsgMgr.DisplayIssue.
    /// </summary>
    public enum TCM
    {
        DT
    }
}
