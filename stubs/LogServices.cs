// Stand-in for the log services core package, which no registry serves.
using System;

namespace CYDAVIK.LogServices.V1.Interfaces
{
    public interface ILogConfig
    {
        string Version { get; }
        ILogWriterConfig[] Writers { get; }
    }

    public interface ILogWriterConfig
    {
        string Type { get; }
        ILogWriterOptions Options { get; }
        Type WriterType { get; }
    }

    public interface ILogWriterOptions
    {
    }
}

namespace CYDAVIK.LogServices.V1.Exceptions
{
    public class LogServiceException : Exception
    {
        public LogServiceException(string message) : base(message)
        {
        }
    }
}
