/*
 * Add-on whose InitAddon prints the fixed line the tests expect.
 */
using System;

namespace xShredderAddon
{
    public class xAddon
    {
        public void InitAddon()
        {
            Console.WriteLine("SampleAddon: InitAddon ran");
        }
    }
}
