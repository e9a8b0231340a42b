namespace WelreLix.Components
{
    /// <summary>
    /// 訊息框按鈕類型: YesNo and MsgButton4YesNo ask yes or no, YesNoCancel adds cancel, and
    /// MsgQuestion asks OK or cancel.
    /// </summary>
    public enum MsgType
    {
        YesNo,
        YesNoCancel,
        MsgButton4YesNo,
        MsgQuestion
    }
}
