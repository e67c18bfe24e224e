// Stand-in: the code hides its strings behind TextUtil.Decode. This decodes nothing and hands
// its argument back unchanged.
using System;

namespace FlagImaging
{
    class TextUtil
    {
        public static String Decode(string text)
        {
            return text;
        }
    }
}
