/*
 * Keeps the two latest readings of three cumulative byte counters (received, sent, dropped), so
 * each getter reports the change between the last two values given to its setter.
 */
namespace MSVMHealthMonitor
{
    public class VMNetworkData
    {
        public ulong timestamp_PerfTime1 = 0;
        public ulong timestamp_PerfTime2 = 0;
        ulong sentBytes1 = 0;
        ulong sentBytes2 = 0;
        ulong receivedBytes1 = 0;
        ulong receivedBytes2 = 0;
        ulong drpBytes1 = 0;
        ulong drpBytes2 = 0;
        public ulong frequency_PerfTime = 1;
        public VMNetworkData()
        {

        }

        public ulong NetworkRx
        {
            get
            {
                return (receivedBytes2 - receivedBytes1);
            }
            set
            {
                // Each set moves the newer reading into the older slot. For example, setting 100
                // then 250 makes NetworkRx return 150, while a single first set of 100 returns
                // 100, since the older slot starts at zero.
                receivedBytes1 = receivedBytes2;
                receivedBytes2 = value;
            }
        }

        public ulong NetworkTx
        {
            get
            {
                return sentBytes2 - sentBytes1;
            }
            set
            {
                sentBytes1 = sentBytes2;
                sentBytes2 = value;
            }
        }

        public ulong DroppedBytes
        {
            get
            {
                return drpBytes2 - drpBytes1;
            }
            set
            {
                drpBytes1 = drpBytes2;
                drpBytes2 = value;
            }
        }
    }
}
