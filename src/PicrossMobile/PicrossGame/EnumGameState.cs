namespace PicrossMobile.PicrossGame
{
    /// <summary>
    /// enum indicare lo stato del gioco
    /// </summary>
    public enum EnumGameState : byte
    {
        /// <summary>
        /// Byte-backed; Play is zero, so a default state is Play.
        /// </summary>
        Play,
        Winner,
        GameOver,
        Paused,
    }
}
