/*
 * Holds one writer entry: its type name and raw options as read from JSON, plus the resolved type
 * and typed options that LoadConfig fills in.
 */
using System;
using CYDAVIK.JsonServices.V1.Interfaces;
using CYDAVIK.LogServices.V1.Interfaces;


namespace CYDAVIK.LogServices.Configuration.Json.V1.Core
{
    public class LogWriterConfig : ILogWriterConfig
    {
        public string Type { get; set; }
        public IDynamicObject Options { get; set; }
        public ILogWriterOptions DeserializedOptions { get; set; }
        public Type WriterType { get; set; }

        ILogWriterOptions ILogWriterConfig.Options { get { return DeserializedOptions; } }
    }
}
