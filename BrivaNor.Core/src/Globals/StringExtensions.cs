/*
 * String checks that return false for null, empty or whitespace input: ContainsAny tests each
 * argument as a substring, and ContainsExact tests whole-string equality. An empty argument list
 * also returns false.
 */
using System.Linq;

namespace RepeatsApp.Globals
{
    public static class StringExtensions
    {
        public static bool ContainsAny(this string value, params string[] args)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            return args.Any(x => value.Contains(x));
        }

        public static bool ContainsExact(this string value, params string[] args)
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            return args.Any(x => value.Equals(x));
        }
    }
}
