/*
 * Defines a public folder-type enum and an internal folder-attribute enum, each with explicit
 * numeric values.
 */
namespace calravia.common.BTLocalizer.Managers
{
    #region Enums and Consts

    /// <summary>
    /// The type of folder
    /// </summary>
    public enum FolderType
    {
        /// <summary>
        /// The only member is 2, so default(FolderType), which is 0, matches no named member.
        /// </summary>
        tmpFolder = 2
    }

    internal enum FolderAttribute
    {
        temporary = 0,
        permanent = 1,
        session = 2
    }

    #endregion
}
