/*
 * Checks that LogConfigFactory binds writer types, loads JSON configs into typed writer entries,
 * and refuses bad input with specific messages. The constructor binds two writer and options pairs
 * before each test. Writer entries name their type with a string that the factory resolves, and
 * each entry's Options object becomes the bound options type.
 */
using System;
using CYDAVIK.JsonServices.V1.Core;
using CYDAVIK.LogServices.V1.Exceptions;
using CYDAVIK.LogServices.V1.Interfaces;
using CYDAVIK.LogServices.Configuration.Json.V1.Core;
using Xunit;

namespace Tests
{
    public class LogConfigFactoryTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so bindings made in one test do not
        /// carry into another.
        /// </summary>
        private LogConfigFactory _factory = new LogConfigFactory(new JsonService());

        public LogConfigFactoryTests()
        {
            _factory.BindLogWriter(typeof(FileWriter), typeof(FileOptions));
            _factory.BindLogWriter(typeof(ConsoleWriter), typeof(ConsoleOptions));
        }

        [Fact]
        public void BindingAWriterTypeTwiceThrows()
        {
            // The message uses the type's short Name, not its FullName.
            Assert.Equal("Writer type already bound: FileWriter", Assert.Throws<LogServiceException>(() => _factory.BindLogWriter(typeof(FileWriter), typeof(FileOptions))).Message);
        }

        [Fact]
        public void LoadsBoundWritersWithTheirOptions()
        {
            // Type strings are assembly-qualified, such as "Tests.FileWriter, Tests", so they
            // resolve to this assembly's types. Writers keep their array order.
            ILogConfig config = _factory.LoadConfig("{'Version':'1.0','Writers':[{'Type':'Tests.FileWriter, Tests','Options':{'Path':'app.log'}},{'Type':'Tests.ConsoleWriter, Tests','Options':{'Level':'Warning'}}]}");

            Assert.Equal("1.0", config.Version);
            Assert.Equal(typeof(FileWriter), config.Writers[0].WriterType);
            Assert.Equal("app.log", Assert.IsType<FileOptions>(config.Writers[0].Options).Path);
            Assert.Equal(typeof(ConsoleWriter), config.Writers[1].WriterType);
            Assert.Equal("Warning", Assert.IsType<ConsoleOptions>(config.Writers[1].Options).Level);
        }

        /// <summary>
        /// The case with "2.0" and an unbound "System.String" reports the version, not the binding,
        /// so the version is checked first. "Missing" fails to resolve, while "System.String"
        /// resolves but was never bound.
        /// </summary>
        [Theory]
        [InlineData("2.0", "System.String", "Unsupported log config version: 2.0")]
        [InlineData("1.0", "Missing", "Failed to load log writer: Missing")]
        [InlineData("1.0", "System.String", "Log writer is not bound: System.String")]
        public void RefusesAConfigItCannotLoad(string version, string type, string message)
        {
            // These entries have no Options property, so each case fails before any options are
            // read.
            Assert.Equal(message, Assert.Throws<LogServiceException>(() => _factory.LoadConfig("{'Version':'" + version + "','Writers':[{'Type':'" + type + "'}]}")).Message);
        }

        [Fact]
        public void OptionsTypeNotImplementingLogWriterOptionsFails()
        {
            // Binding object as the options type is accepted at bind time. The mismatch only
            // surfaces at load time, as InvalidCastException rather than LogServiceException.
            _factory.BindLogWriter(typeof(object), typeof(FileWriter));
            Assert.Throws<InvalidCastException>(() => _factory.LoadConfig("{'Version':'1.0','Writers':[{'Type':'System.Object','Options':{}}]}"));
        }
    }

    public class FileWriter
    {
    }

    public class FileOptions : ILogWriterOptions
    {
        public string Path { get; set; }
    }

    public class ConsoleWriter
    {
    }

    public class ConsoleOptions : ILogWriterOptions
    {
        public string Level { get; set; }
    }
}
