/*
 * Holds a log configuration read from JSON: a version string and writer entries, which the
 * interface sees as ILogWriterConfig.
 */
using System;
using CYDAVIK.LogServices.V1.Interfaces;

namespace CYDAVIK.LogServices.Configuration.Json.V1.Core
{
    public class LogConfig : ILogConfig
    {
        public string Version { get; set; }

        public LogWriterConfig[] Writers { get; set; }

        ILogWriterConfig[] ILogConfig.Writers { get { return Writers; } }
    }
}
