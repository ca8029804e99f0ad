// Test helper: stands in for an installer. It writes the arguments it got to
// arguments.txt in the temp folder, where the tests read them.
using System.IO;

namespace ArgumentsRecorder
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "arguments.txt"), string.Join(" ", args));
        }
    }
}
