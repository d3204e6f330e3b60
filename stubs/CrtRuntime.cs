// Stand-in for the C runtime and the C++/CLI start-up and exit code: operator new/delete, memmove, static ids, module start-up and exit.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

internal unsafe partial class Module1
{
    private static int sLastStaticId;
    private static readonly List<Action> sProcessExitCallbacks = new List<Action>();
    private static readonly List<Action> sAppDomainExitCallbacks = new List<Action>();

    #region Memory
    /// <summary> operator new: a block of the native heap. </summary>
    internal static void* @new(ulong size)
    {
        return Marshal.AllocHGlobal((IntPtr)(long)size).ToPointer();
    }

    /// <summary> operator delete. </summary>
    internal static void delete(void* p)
    {
        if (p != null)
        {
            Marshal.FreeHGlobal((IntPtr)p);
        }
    }

    internal static void* memmove(void* dst, void* src, uint count)
    {
        Buffer.MemoryCopy(src, dst, count, count);
        return dst;
    }
    #endregion

    #region Static ids
    private static int NextStaticId()
    {
        return Interlocked.Increment(ref sLastStaticId);
    }

    internal static int CreateHandleId()
    {
        return NextStaticId();
    }

    internal static int CreateSlot()
    {
        return NextStaticId();
    }

    internal static int CreateStaticId()
    {
        return NextStaticId();
    }

    internal static int CreateStaticsState()
    {
        return NextStaticId();
    }

    internal static int CreateModuleStateToken()
    {
        return NextStaticId();
    }
    #endregion

    #region Start-up
    /// <summary> The module's per-process initialisers are its Initialize... functions, which take their ids here. </summary>
    internal static bool HasPerProcessInit()
    {
        return Volatile.Read(ref sLastStaticId) != 0;
    }

    /// <summary> The native CRT is initialised only when the module was loaded through DllMain. </summary>
    internal static bool HasNativeInit()
    {
        return IsDllMainReasonSet();
    }

    internal static void InitializeDefaultAppDomain()
    {
        defaultDomainReady = true;
    }

    /// <summary> Keeps the message to report if the module fails to load (a gcroot in LanguageSupport). </summary>
    internal static void SetInitializationMessage(LanguageSupportState* state, string message)
    {
        if (state->mInitializationMessage == null)
        {
            state->mInitializationMessage = GCHandle.ToIntPtr(GCHandle.Alloc(message)).ToPointer();
        }
        else
        {
            GCHandle handle = GCHandle.FromIntPtr((IntPtr)state->mInitializationMessage);
            handle.Target = message;
        }
    }
    #endregion

    #region Exit
    /// <summary> _atexit_m: registers a function to run when the process exits. </summary>
    internal static void _atexit_m(Action callback)
    {
        lock (sProcessExitCallbacks)
        {
            sProcessExitCallbacks.Add(callback);
        }
    }

    /// <summary> _atexit_m_appdomain: registers a function to run when the application domain unloads. </summary>
    internal static void _atexit_m_appdomain(Action callback)
    {
        lock (sAppDomainExitCallbacks)
        {
            sAppDomainExitCallbacks.Add(callback);
        }
    }

    private static void RunExitCallbacks(List<Action> callbacks)
    {
        Action[] pending;
        lock (callbacks)
        {
            pending = callbacks.ToArray();
            callbacks.Clear();
        }
        for (int i = pending.Length - 1; i >= 0; i--)
        {
            pending[i]();
        }
    }

    internal static void _app_exit_callback()
    {
        RunExitCallbacks(sAppDomainExitCallbacks);
    }

    internal static void _exit_callback()
    {
        RunExitCallbacks(sProcessExitCallbacks);
    }

    /// <summary> Native CRT clean-up without ending the process: flushes the standard streams. </summary>
    internal static void _cexit()
    {
        // This only flushes the console streams, unlike the C runtime's _cexit, which also runs
        // the registered atexit functions and flushes every open stream.
        Console.Out.Flush();
        Console.Error.Flush();
    }

    internal static void RunDefaultDomainCleanup()
    {
        _exit_callback();
        defaultDomainReady = false;
    }
    #endregion
}
