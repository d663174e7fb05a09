// SKELETON: to be replaced by the cable programmer stand-in.
using System;

namespace WindowsFormsApplication_AirSet
{
    public static class CH9326DLL
    {
        public static void CH9326GetHidGuid(ref Guid g) { }
        public static IntPtr CH9326OpenDevice(ushort vid, ushort pid) { System.Threading.Thread.Sleep(500); return new IntPtr(-1); }
        public static uint CH9326GetAttributes(IntPtr h, ref ushort vid, ref ushort pid, ref ushort ver) { return 0; }
        public static uint CH9326GetBufferLen(IntPtr h, ref ushort r, ref ushort w) { return 0; }
        public static void CH9326SetTimeOut(IntPtr h, uint r, uint w) { }
        public static uint CH9326InitThreadData(IntPtr h) { return 0; }
        public static uint CH9326ReadThreadData(IntPtr h, byte[] buf, ref uint len) { len = 0; return 0; }
        public static uint CH9326WriteData(IntPtr h, byte[] buf, uint len, IntPtr ev) { return 0; }
        public static void CH9326StopThread(IntPtr h) { }
        public static void CH9326CloseDevice(IntPtr h) { }
    }

    public static class winapi
    {
        public static IntPtr CreateEvent(IntPtr a, bool manual, bool initial, string name) { return IntPtr.Zero; }
        public static bool CloseHandle(IntPtr h) { return true; }
    }
}
