/*
 * Add-on class with the expected name but no InitAddon method.
 */
namespace xShredderAddon
{
    public class xAddon
    {
    }
}
