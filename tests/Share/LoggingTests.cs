/*
 * Checks the installer helper's logger and the desktop's file log. The installer logger is reached
 * through an extern alias because it has the same full type name as the desktop LogManager. The
 * file log is written through LogManager.Logger and read back by ReadLogForDiagnostics.
 */
extern alias InstallerHelper;

namespace Welratra.Tests.Share
{
    using System;
    using System.Text;

    using Welratra.Controller.Desktop.Logging;

    using Xunit;

    using InstallerLogManager = InstallerHelper::Welratra.Controller.Desktop.Logging.LogManager;

    public class LoggingTests
    {
        [Fact]
        public void TheInstallerHelpersLoggerIsOneSilentLogger()
        {
            var logger = InstallerLogManager.Logger;
            var formatted = false;
            // The format callback would only run if the logger wrote the entry, so formatted
            // staying false shows the error was dropped.
            logger.LogError(new InvalidOperationException(), format => formatted = true);

            Assert.Same(logger, InstallerLogManager.Logger);
            Assert.False(logger.IsLoggingFatalError || logger.IsLoggingError || logger.IsLoggingTrace);
            Assert.False(formatted);
        }

        [Fact]
        public void TheFileLogIsReadBackInOrderWithLevelAndModule()
        {
            var id = Guid.NewGuid().ToString("N");
            LogManager.Logger.LogError("first " + id);
            LogManager.Logger.LogWarning(new InvalidOperationException("broken"), format => format("second {0}", id));
            LogManager.Logger.LogInformation(string.Format(LogManager.ModuleLoggingFormat, "Net", "third " + id));
            LogManager.Logger.LogDebug("hidden " + id);

            var output = new StringBuilder();
            LogManager.ReadLogForDiagnostics(output);
            var text = output.ToString();

            // Each entry is tagged with its module and level: the default module prints as WDCR,
            // error as 1, warning as 2 and information as 3. A module given through
            // ModuleLoggingFormat, such as Net, is padded to four characters.
            var first = text.IndexOf("<diag:WDCR,1>first " + id, StringComparison.Ordinal);
            var second = text.IndexOf("<diag:WDCR,2>second " + id, StringComparison.Ordinal);
            var third = text.IndexOf("<diag:Net ,3>third " + id, StringComparison.Ordinal);
            Assert.True(first >= 0 && second > first && third > second, text);
            Assert.Contains("System.InvalidOperationException: broken", text.Substring(second, third - second));
            Assert.DoesNotContain("hidden " + id, text);
        }
    }
}
