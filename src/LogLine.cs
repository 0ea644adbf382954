using System;
using System.Globalization;

namespace VelroVel
{
    // Log lines come in timestamp-prepended chunks, with the particular events being listed between them
    public class LogLine
    {
        // In case we later want to know how long things took
        public long Timestamp;

        public string Text;

        public LogLine(string line)
        {
            // This specifically looks for lines with timestamps, hence the delimiter comparison
            if (line.Length > 26 && line[0] == '[' && line[25] == ']')
            {
                // The 24 characters between the brackets hold the timestamp; shorter lines, and
                // lines without this bracket layout, leave Text null.
                string time = line.Substring(1, 24);

                // Save the current time for potential use later
                Timestamp = DateTime.ParseExact(time, "ddd MMM d HH:mm:ss yyyy", CultureInfo.InvariantCulture).Ticks /
                            TimeSpan.TicksPerSecond;

                // Skips the closing bracket and the single space after it, so the event text
                // starts at index 27.
                Text = line.Substring(27);
            }
        }

        // What this actually does is get the attacker and the damage from the game
        public string TextBefore(string rightValue)
        {
            int number = Text.IndexOf(rightValue);

            // A match at index 0 means nothing precedes the value, so no actor name can be taken
            // from the line.
            if (number > 0)
            {
                return Text.Substring(0, number).Trim();
            }
            else if (number == 0)
            {
                return "Unknown";
            }
            else
                throw new ArgumentException();
        }

        public string TextAfter(string leftValue)
        {
            int number = Text.IndexOf(leftValue);

            // Trims whatever follows the first match; a missing value throws rather than returning
            // an empty string.
            return number >= 0 ? Text.Substring(number + leftValue.Length).Trim() : throw new ArgumentException();
        }
    }
}
