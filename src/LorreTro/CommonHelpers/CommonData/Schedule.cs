using System;
using System.Globalization;

namespace LorreTro.CommonHelpers.CommonData
{
    /// <summary>
    /// Antivirus command scheduled for a virtual machine
    /// </summary>
    public class Schedule
    {
        /// <summary>
        /// Separator of the packed fields
        /// </summary>
        private const char Separator = '|';

        /// <summary>
        /// Schedule unique identifier
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Virtual machine unique identifier
        /// </summary>
        public Guid VMId { get; set; }

        /// <summary>
        /// Time when the command starts
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// Antivirus command to run
        /// </summary>
        public string AVCommand { get; set; }

        /// <summary>
        /// Write schedule to a string
        /// </summary>
        /// <returns>Packed schedule</returns>
        public string Pack()
        {
            return String.Join(Separator.ToString(), Id.ToString(), VMId.ToString(),
                StartTime.ToString("o", CultureInfo.InvariantCulture), AVCommand);
        }

        /// <summary>
        /// Read schedule from a string written by <b>Pack</b>
        /// </summary>
        /// <param name="packed">Packed schedule</param>
        /// <returns>Schedule object</returns>
        public static Schedule Unpack(string packed)
        {
            var fields = packed.Split(new[] { Separator }, 4);
            return new Schedule
            {
                Id = new Guid(fields[0]),
                VMId = new Guid(fields[1]),
                StartTime = DateTime.Parse(fields[2], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                AVCommand = fields[3]
            };
        }
    }
}
