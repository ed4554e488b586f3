using LorreTro.CommonHelpers.CommonData;
using System;
using System.Collections.Generic;

namespace LorreTro.CommonHelpers
{
    /// <summary>
    /// Manager of the antivirus schedules of virtual machines
    /// </summary>
    public interface IScheduleManager
    {
        /// <summary>
        /// Get schedules for all machines.
        /// </summary>
        /// <returns>List of schedule objects</returns>
        List<Schedule> GetSchedules();

        /// <summary>
        /// Get schedules for specified virtual machine
        /// </summary>
        /// <param name="vmId">Virtual machine unique identifier</param>
        /// <returns>List of schedule objects</returns>
        List<Schedule> GetVMSchedules(Guid vmId);

        /// <summary>
        /// Remove schedule object
        /// </summary>
        /// <param name="scheduleId">Schedule unique identifier</param>
        /// <returns>true - success, false - fail</returns>
        bool RemoveSchedule(Guid scheduleId);

        /// <summary>
        /// Set schedule for machine (new or change for existing)
        /// </summary>
        /// <param name="schedule">Schedule object to set</param>
        /// <returns>Operation status</returns>
        bool SetSchedule(Schedule schedule);
    }
}
