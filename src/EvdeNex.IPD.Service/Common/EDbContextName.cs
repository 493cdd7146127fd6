namespace dorrodor.IPD.Common
{
    /// <summary>
    /// 数据库连接名
    /// </summary>
    public enum EDbContextName
    {
        /// <summary>
        /// The member name matches the "db" key that the controllers pass as a string literal.
        /// Renaming the member does not change those calls.
        /// </summary>
        db
    }
}
