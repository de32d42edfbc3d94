// The managed types behind the module's own start and unload code in GlobalFunctions.
namespace CrtImplementationDetails
{
    /// <summary>How far one load stage has got.</summary>
    internal enum Progress
    {
        NotStarted,
        Started,
        Finished
    }

    /// <summary>
    /// The load's own state: a single cell (ci) that holds the GCHandle of the message which names
    /// the stage being run.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    internal struct LanguageSupport
    {
    }

    /// <summary>A type of this module, so that the module itself can be found from code.</summary>
    internal static class ThisModule
    {
    }

    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(System.String message)
            : base(message)
        {
        }

        internal ModuleLoadException(System.String message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A load failure whose cleanup failed too: the first failure is the inner exception, the
    /// cleanup's is kept beside it.
    /// </summary>
    internal sealed class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(System.String message, System.Exception innerException, System.Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal System.Exception NestedException { get; }
    }

    /// <summary>
    /// The one list of unload handlers of the module. The handlers run last added first, so that
    /// what was set up last is torn down first, when the domain unloads or the process exits.
    /// </summary>
    internal sealed class ModuleUninitializer : System.Collections.Stack
    {
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private ModuleUninitializer()
        {
            System.AppDomain.CurrentDomain.DomainUnload += new System.EventHandler(SingletonDomainUnload);
            System.AppDomain.CurrentDomain.ProcessExit += new System.EventHandler(SingletonDomainUnload);
        }

        internal void AddHandler(System.EventHandler handler)
        {
            lock (this)
            {
                Push(handler);
            }
        }

        private void SingletonDomainUnload(System.Object source, System.EventArgs arguments)
        {
            lock (this)
            {
                // Handlers are taken off as they run, so a domain unload followed by the process
                // exit runs each of them once.
                while (Count != 0)
                    ((System.EventHandler)Pop())(source, arguments);
            }
        }
    }
}
