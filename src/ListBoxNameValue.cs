/*
 * Pairs a display string with an integer value. ToString returns the string, so list controls show
 * it while the number travels along with it.
 */
namespace MSVMHealthMonitor
{
    class ListBoxNameValue
    {
        string powerString; 
        int powerValue;
        public ListBoxNameValue(string str, int pv) { powerString = str; powerValue = pv; }
        public string PowerString { get { return powerString; } }
        public int PowerValue { get { return powerValue; } }
        public override string ToString() { return powerString; }
    }
}
