// Stand-in for the two kernel32 calls the cable path makes (static class winapi). The event is
// never waited on, so it is only a token.
using System;

namespace WindowsFormsApplication_AirSet
{
    public static class winapi
    {
        public static IntPtr CreateEvent(IntPtr attributes, bool manualReset, bool initialState, string name)
        {
            return new IntPtr(1);
        }

        public static bool CloseHandle(IntPtr h) { return true; }
    }
}
