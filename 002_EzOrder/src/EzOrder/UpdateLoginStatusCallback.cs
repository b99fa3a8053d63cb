namespace EzOrder
{
    /// <summary>
    /// Hands a status text to FormMainTab.UpdateLoginStatus through labelLoginUser.Invoke.
    /// </summary>
    public delegate void UpdateLoginStatusCallback(string text);
}
