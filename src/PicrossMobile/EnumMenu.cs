/*
 * Menu values are spaced 240 apart, from zero to 960.
 */
namespace PicrossMobile
{
    public enum EnumMenu : int
    {
        MainMenu  = 0,
        LevelSelect = 240,
        Setting = 480,
        Credits = 720,
        Game = 960
    }
}
