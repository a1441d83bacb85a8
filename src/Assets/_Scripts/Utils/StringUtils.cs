/*
 * Removes every whitespace character, keeping the rest in order: "a b\tc" becomes "abc".
 */
using System.Linq;

namespace Assets._Scripts.Utils
{
    public static class StringUtils
    {
        public static string RemoveWhitespace(this string input)
        {
            return new string(input.ToCharArray()
                .Where(c => !char.IsWhiteSpace(c))
                .ToArray());
        }
    }
}
