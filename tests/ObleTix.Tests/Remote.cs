using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObleTix.Tests
{
    /// <summary>
    /// Runs a test's body in a process of its own, started with mono from a fresh copy of the
    /// output folder: the program then finds its files beside itself (Application.StartupPath) and
    /// its schema in the working directory, as when ObleTix.exe is started, and every test begins
    /// with the files that ship. The forms run on that process's main thread.
    /// </summary>
    static class Remote
    {
        static bool _inChild;

        [STAThread]
        static int Main(string[] args)
        {
            _inChild = true;
            int dot = args[0].LastIndexOf('.');
            Type type = typeof(Remote).Assembly.GetType(args[0].Substring(0, dot));
            int result = 0;
            try
            {
                type.GetMethod(args[0].Substring(dot + 1)).Invoke(Activator.CreateInstance(type), null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
                result = 1;
            }
            // Mono's finalizer of a closed dialog lays out its owner again, which fails once the
            // process is shutting down; the process ends here without running finalizers.
            Console.Error.Flush();
            _exit(result);
            return result;
        }

        [DllImport("libc")]
        static extern void _exit(int status);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Run(Action body)
        {
            if (_inChild)
            {
                body();
                return;
            }

            MethodBase test = new StackFrame(1).GetMethod();
            string folder = Path.Combine(Path.GetTempPath(), "ObleTix.Tests", Guid.NewGuid().ToString("N"));
            Copy(AppDomain.CurrentDomain.BaseDirectory, folder);

            ProcessStartInfo start = new ProcessStartInfo("mono", "--debug ObleTix.Tests.exe " + test.DeclaringType.FullName + "." + test.Name);
            start.WorkingDirectory = folder;
            // Mono's file dialogs open in the Desktop folder of HOME.
            start.EnvironmentVariables["HOME"] = folder;
            Directory.CreateDirectory(Path.Combine(folder, "Desktop"));
            start.UseShellExecute = false;
            start.RedirectStandardError = true;
            using (Process child = Process.Start(start))
            {
                var error = child.StandardError.ReadToEndAsync();
                if (!child.WaitForExit(120000))
                {
                    child.Kill();
                    throw new Exception("The test did not end in 120 s: a window left open?");
                }
                Assert.True(child.ExitCode == 0, error.Result);
            }
            Directory.Delete(folder, true);
        }

        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string directory in Directory.GetDirectories(from))
                Copy(directory, Path.Combine(to, Path.GetFileName(directory)));
        }
    }
}
