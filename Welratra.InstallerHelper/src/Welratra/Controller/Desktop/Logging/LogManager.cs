namespace Welratra.Controller.Desktop.Logging
{
    /// <summary>
    /// Provides access to the application logger.
    /// </summary>
    public static class LogManager
    {
        #region Fields

        /// <summary>
        /// Created on first use by the Logger property below. Nothing shown here ever assigns any
        /// other logger.
        /// </summary>
        private static InstallerHelper.Logger logger;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets a singleton instance of an ILogger.
        /// use:
        /// LogManager.Logger.LogInformation(msg);
        /// </summary>
        /// <value>The logger.</value>
        public static ILogger Logger
        {
            // Lazy creation with no lock. Two threads arriving at the same time can each make a
            // logger, but since the default logger holds no state this does no harm.
            get
            {
                if (LogManager.logger == null)
                {
                    LogManager.logger = new InstallerHelper.Logger();
                }

                return LogManager.logger;
            }
        }
        #endregion
    }
}
