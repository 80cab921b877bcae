/*
 * Builds a LogConfigFactory on a JsonService and binds each of the two writer types to its options
 * type. It then loads the config file named by the first argument and prints each writer's full
 * type name with its options object serialized back to JSON. A LogServiceException is printed and
 * gives exit code 1; other exceptions, such as a missing argument or an unreadable file, are not
 * caught here.
 */
using System;
using System.IO;
using CYDAVIK.JsonServices.V1.Core;
using CYDAVIK.LogServices.V1.Exceptions;
using CYDAVIK.LogServices.V1.Interfaces;
using CYDAVIK.LogServices.Configuration.Json.V1.Core;
using Newtonsoft.Json;

namespace Example
{
    public class FileWriter
    {
    }

    /// <summary>
    /// Properties of the config entry's "Options" object fill same-named properties here, as the
    /// Path test in the tests shows.
    /// </summary>
    public class FileWriterOptions : ILogWriterOptions
    {
        public string Path { get; set; }
    }

    public class ConsoleWriter
    {
    }

    public class ConsoleWriterOptions : ILogWriterOptions
    {
        public string Level { get; set; }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            LogConfigFactory factory = new LogConfigFactory(new JsonService());
            // Binding must come before LoadConfig, since an entry whose type is not bound is
            // refused.
            factory.BindLogWriter(typeof(FileWriter), typeof(FileWriterOptions));
            factory.BindLogWriter(typeof(ConsoleWriter), typeof(ConsoleWriterOptions));
            try
            {
                foreach (ILogWriterConfig writer in factory.LoadConfig(File.ReadAllText(args[0])).Writers)
                {
                    // FullName gives, for example, "Example.FileWriter: {"Path":"app.log"}".
                    Console.WriteLine(writer.WriterType.FullName + ": " + JsonConvert.SerializeObject(writer.Options));
                }
            }
            catch (LogServiceException e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            return 0;
        }
    }
}
