namespace PicrossMobile.PicrossGame
{
    /// <summary>
    /// enum per stabilire il line type utilizzato nella routine che ricerca i tags
    /// </summary>
    public enum EnumLineType : byte
    {
        /// <summary>
        /// No member is zero, so a default value matches neither type.
        /// </summary>
        Horizzontal = 1,
        Vertical = 2
    }
}
