using System;

namespace VelroVel
{
    /// <summary>
    /// Inside VelroVel this name hides System.Random. Code in this namespace must write
    /// System.Random to get the framework class.
    /// </summary>
    class Random
    {
        public string Roller;
        public string Randomrange;
        public string Roll;
        public string Timestamp;

        public Random(string roller, string randomrange, string roll, string timestamp)
        {
            this.Roller = roller;
            this.Randomrange = randomrange;
            this.Roll = roll;
            this.Timestamp = timestamp;
        }
    }
}
