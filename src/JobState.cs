/*
 * Named ushort codes for job states, 2 through 11, so a job's reported state can be compared by
 * name; 0 and 1 have no constant here.
 */
using System;
namespace MSVMHealthMonitor
{
    static class JobState
    {
        public const ushort New = 2;
        public const ushort Starting = 3;
        public const ushort Running = 4;
        public const ushort Suspended = 5;
        public const ushort ShuttingDown = 6;
        public const ushort Completed = 7;
        public const ushort Terminated = 8;
        public const ushort Killed = 9;
        public const ushort Exception = 10;
        public const ushort Service = 11;
    }
}
