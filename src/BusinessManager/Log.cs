/*
 * Wraps two log4net loggers behind static methods: Debug writes to the logger named DebugLogger,
 * and Info, Warn, Error and Fatal write to the one named BusinessManager. The static initializer
 * creates one private instance, whose constructor loads log4net settings from XML configuration
 * once and then fetches both loggers.
 */
using System;
using log4net;
using log4net.Config;


namespace BusinessManager
{
    public class Log
    {
        static readonly Log _instance = new Log();
        protected ILog monitoringLogger;
        /// <summary>
        /// Static but assigned in the instance constructor; reading it from Debug triggers the
        /// type's static initialization, so the constructor has run by then.
        /// </summary>
        protected static ILog debugLogger;

        private Log()
        {
            XmlConfigurator.Configure();
            monitoringLogger = LogManager.GetLogger("BusinessManager");
            debugLogger = LogManager.GetLogger("DebugLogger");
        }



        public static void Debug(string message)
        {
            debugLogger.Debug(message);
        }

        public static void Debug(string message, Exception exception)
        {
            debugLogger.Debug(message, exception);
        }

        public static void Info(string message)
        {
            _instance.monitoringLogger.Info(message);
        }

        public static void Info(string message, Exception exception)
        {
            _instance.monitoringLogger.Info(message, exception);
        }

        public static void Warn(string message)
        {
            _instance.monitoringLogger.Warn(message);
        }

        public static void Warn(string message, Exception exception)
        {
            _instance.monitoringLogger.Warn(message, exception);
        }

        public static void Error(string message)
        {
            _instance.monitoringLogger.Error(message);
        }

        public static void Error(string message, Exception exception)
        {
            _instance.monitoringLogger.Error(message, exception);
        }

        public static void Fatal(string message)
        {
            _instance.monitoringLogger.Fatal(message);
        }

        public static void Fatal(string message, Exception exception)
        {
            _instance.monitoringLogger.Fatal(message, exception);
        }
    }
}
