/*
 * Writes a framed block to the console naming the caller and each given line, and does nothing
 * when IsDebug is false. Because name is optional and comes before params, callers passing lines
 * must supply name explicitly, as with nameof elsewhere.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace RepeatsApp.Globals
{
    public static class Logs
    {
        //Let us flip this to false to stop Debug Logging
        public static bool IsDebug { get; } = true;

        public static void Log([CallerMemberName] string name = null, params string[] lines)
        {

            if (IsDebug != true)
            {
                return;
            }
            StringBuilder builder = new StringBuilder();

            builder.AppendLine($"------------------------------------------");
            builder.AppendLine($"Caller : {name}");
            foreach (string line in lines)
            {
                builder.AppendLine(line);
            }
            builder.AppendLine($"------------------------------------------");
            System.Console.WriteLine(builder.ToString());
        }
    }
}
