namespace SmartHumanTyper
{
    /// <summary>
    /// Which of AccountDialog's two buttons produced its result.
    /// </summary>
    internal enum AccountActionKind
    {
        Login,
        Register,
    }
}
