namespace WorkBench.DataClasses
{
    /// <summary>
    /// Describes the hardware modules fitted to a GF40 unit.
    /// </summary>
    public class GF40_HardwareModules
    {
        public PowSuppType powSuppType;
        public AOTypes aoType;
        /// <summary>
        /// An int, unlike the other three fields, which are enum types.
        /// </summary>
        public int relays;
        public SPTypes spType;
    }
}
