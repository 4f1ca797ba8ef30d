/*
 * Lists the three click kinds, numbered zero to two.
 */
namespace PicrossMobile
{
    public enum ClickType
    {
        Tile = 0,
        Flags = 1,
        Remove = 2
    }
}
