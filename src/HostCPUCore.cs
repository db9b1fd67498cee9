/*
 * Holds two successive raw samples of one CPU core's processor-time counter and timestamp, and
 * turns the difference between them into a usage percentage.
 */
using System;

namespace MSVMHealthMonitor
{
    public class HostCPUCore
    {
        private string name = "";
        private double utilization;
        private UInt64 processorTime_old;
        private UInt64 timeStamp_Sys100NS_old;
        private UInt64 processorTime_new;
        private UInt64 timeStamp_Sys100NS_new;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        public UInt64 PercentProcessorTime
        {
            get
            {
                return processorTime_new;
            }
            set
            {
                processorTime_new = value;
            }
        }

        public UInt64 Timestamp_Sys100NS
        {
            get
            {
                return timeStamp_Sys100NS_new;
            }
            set
            {
                timeStamp_Sys100NS_new = value;
            }
        }

        /// <summary>
        /// Moves the current sample into the old slot before storing the new one, so getUsageValue
        /// needs at least two calls here. The property setters overwrite only the new sample.
        /// </summary>
        public void setCurrentData(UInt64 pt, UInt64 ts)
        {
            processorTime_old = processorTime_new;
            timeStamp_Sys100NS_old = timeStamp_Sys100NS_new;
            processorTime_new = pt;
            timeStamp_Sys100NS_new = ts;
        }

        public double getUsageValue()
        {
            // The counter delta over the timestamp delta is taken as the non-busy share. E.g.
            // deltas of 2,500,000 and 10,000,000 give 0.25, so usage is 75. Equal timestamps
            // divide by zero in double and give Infinity or NaN.
            utilization = 100 - (100 * ((double)(processorTime_new - processorTime_old) / (timeStamp_Sys100NS_new - timeStamp_Sys100NS_old)));
            utilization = Math.Round(utilization, 2);
            return utilization;
        }
    }
}
