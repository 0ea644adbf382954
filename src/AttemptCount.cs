using System.Collections.Generic;
using System.Linq;

namespace VelroVel
{
    /// <summary>
    /// Counts attempts per second for one column of TypeDetails. Pop(n) tells in how many of the
    /// seconds it holds there were exactly n attempts, and drops those seconds.
    /// </summary>
    public class AttemptCount
    {
        private Dictionary<long, int> Seconds = new Dictionary<long, int>();

        public void Add(long time)
        {
            int count;
            Seconds.TryGetValue(time, out count);
            Seconds[time] = count + 1;
        }

        public int Pop(int n)
        {
            List<long> popped = Seconds.Where(s => s.Value == n).Select(s => s.Key).ToList();
            foreach (long time in popped)
                Seconds.Remove(time);
            return popped.Count;
        }

        public int GetCount()
        {
            return Seconds.Count;
        }
    }
}
