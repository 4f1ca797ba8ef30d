namespace PicrossMobile
{
    /// <summary>
    /// Enum per interpretare la risposta della dialog box
    /// </summary>
    public enum DialogBoxResponse
    {
        /// <summary>
        /// Values follow declaration order from zero, so reordering changes them.
        /// </summary>
        SelectLevel,
        Replay,
        Cancel,
    }
}
