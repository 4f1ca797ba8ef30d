namespace PicrossMobile
{
    /// <summary>
    /// Enum per il tipo di dialog box
    /// </summary>
    public enum DialogBoxType
    {
        /// <summary>
        /// Implicit numbering: Winner is zero, also the default value.
        /// </summary>
        Winner,
        GameOver,
        Pause,
    }
}
