using System;

namespace ALVETRO.Util
{
    public sealed class Log
    {
        private readonly log4net.ILog ilog;
        public Log(Type t)
        {
            // The log4net logger is looked up once here, with the passed type naming its category.
            ilog = log4net.LogManager.GetLogger(t);
        }
        public void WriteLog(string info)
        {
            // Every message is logged at Debug level, so it shows only where log4net enables
            // Debug.
            ilog.Debug(info);
        }
    }
}
