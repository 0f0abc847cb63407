// Stand-in for the log helper of IwbZero (the maker's framework, not to be had): hands each
// message on to ABP's Castle logging, under the source's type.
using System;
using Abp.Dependency;
using Castle.Core.Logging;

namespace IwbZero.ToolCommon.LogHelpers
{
    public static class LogHelper
    {
        /// <param name="source">a Type, or the object whose type logs</param>
        private static ILogger Logger(object source)
        {
            return IocManager.Instance.IsRegistered<ILoggerFactory>()
                ? IocManager.Instance.Resolve<ILoggerFactory>().Create(source as Type ?? source.GetType())
                : NullLogger.Instance;
        }

        public static void LogError(object source, Exception ex)
        {
            Logger(source).Error(ex.Message, ex);
        }

        public static void LogError(object source, string message)
        {
            Logger(source).Error(message);
        }

        public static void LogDebug(object source, string message)
        {
            Logger(source).Debug(message);
        }

        public static void LogInfo(object source, string message)
        {
            Logger(source).Info(message);
        }
    }
}
