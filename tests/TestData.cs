using System.IO;
using Tool.Common;
using Tool.Handler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tool.Tests {
    /// <summary>
    /// Each test starts the program's way, behind the licence check, in a data folder of its own.
    /// </summary>
    internal static class TestData {
        internal static string Start() {
            AppPaths.D6 = Path.Combine(Path.GetTempPath(), "tool-tests", Path.GetRandomFileName());
            AppStartup.InitializeState();
            return AppPaths.D6;
        }
    }
}
