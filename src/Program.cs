/*
 * Times a single call into a native library that turns an image file path and a step value into a
 * string array, then prints the joined strings with the elapsed milliseconds and waits for a key.
 */
using System;
using System.Runtime.InteropServices;

namespace Host
{
    class Program
    {
        /// <summary>
        /// The native result arrives as a COM SafeArray and is marshalled into a managed string
        /// array; the path is passed as an ANSI string.
        /// </summary>
        [DllImport("Cb39.dll", EntryPoint = "GetCodeBarreList")]
        [return: MarshalAs(UnmanagedType.SafeArray)]
        private static extern string[] GetCodeBarreList([MarshalAs(UnmanagedType.LPStr)] string file, [MarshalAs(UnmanagedType.U4)] int step);

        static void Main(string[] args)
        {
            DateTime d1 = DateTime.Now;

            string[] test = GetCodeBarreList(@".\FM22.TIF", 40);

            DateTime d2 = DateTime.Now;
            TimeSpan t = new TimeSpan(d2.Ticks - d1.Ticks);

            // The placeholders are swapped, so the joined strings ({1}) print before the delay
            // ({0}).
            Console.WriteLine(@"{1} Delay {0} ms", t.TotalMilliseconds, string.Join(@" - ", test));

            Console.ReadKey();            
        }

       
    }
}
