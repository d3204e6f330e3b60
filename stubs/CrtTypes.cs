// Stand-in for the C++/CLI runtime (CRT start-up and exit): its types.
using System;
using System.Collections;

namespace CrtImplementationDetails
{
    internal struct LanguageSupport
    {
    }

    internal class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Completed
        }
    }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message)
            : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, object nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public object NestedException { get; }
    }

    /// <summary> Runs the registered unload handlers, last registered first, when the domain unloads or the process exits. </summary>
    internal class ModuleUninitializer : Stack
    {
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        private ModuleUninitializer()
        {
            AppDomain.CurrentDomain.DomainUnload += new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(SingletonDomainUnload);
        }

        internal void AddHandler(EventHandler handler)
        {
            lock (this)
            {
                Push(handler);
            }
        }

        private void SingletonDomainUnload(object source, EventArgs arguments)
        {
            lock (this)
            {
                while (Count != 0)
                {
                    ((EventHandler)Pop())(source, arguments);
                }
            }
        }
    }
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

/// <summary>
/// This struct is empty, unlike the C++ type_info, which carries the type's name and comparison
/// operators.
/// </summary>
internal struct type_info
{
}

internal unsafe struct _GUID
{
    public uint Data1;
    public ushort Data2;
    public ushort Data3;
    public fixed byte Data4[8];
}

internal struct HWND__
{
}

/// <summary> CrtImplementationDetails::LanguageSupport: a GC handle (gcroot) to the message reported if the module fails to load. </summary>
internal unsafe struct LanguageSupportState
{
    public void* mInitializationMessage;
}
