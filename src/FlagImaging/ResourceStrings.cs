// Stand-in: the code hides its strings behind ResourceStrings. This decodes nothing and hands
// back the number as text.
using System;

namespace FlagImaging
{
    class ResourceStrings
    {
        public static String Get(int id)
        {
            return id.ToString();
        }

        public static String c8bdcbad4d7d866c9e9837f2fa7c7604f(int id)
        {
            return Get(id);
        }
    }
}
