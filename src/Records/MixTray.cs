/*
 * Tenant-scoped tray entity belonging to one record and one task, each referenced both by source
 * id string and by Guid. It carries a car number, card indexes, cube values, times, a temperature
 * and an alarm level. MixTrayDetail rows refer back to it by TraySrcId and TrayId.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    public class MixTray : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string DeviceNo { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string SrcId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string TaskSrcId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string RecordSrcId { get; set; }

        /// <summary>
        /// Both Guids are non-nullable here, while MixRecord.TaskId is nullable, so an unset link
        /// is Guid.Empty rather than null.
        /// </summary>
        public Guid TaskId { get; set; }

        public Guid RecordId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string CarNumber { get; set; }

        public int CardIdx { get; set; }

        public int CardTrayIdx { get; set; }

        public double Cube { get; set; }

        public int TrayIdx { get; set; }

        public DateTime Btime { get; set; }

        public DateTime Etime { get; set; }

        /// <summary>
        /// Integer of unstated unit, set independently of Btime and Etime; the constructor does not
        /// derive it from them.
        /// </summary>
        public int Time { get; set; }

        /// <summary>
        /// Kept alongside Cube; neither value is computed from the other.
        /// </summary>
        public double TrayCube { get; set; }

        /// <summary>
        /// Temperature is kept as text of up to 64 characters, not as a number.
        /// </summary>
        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string Temperature { get; set; }

        public MixAlarmLevel AlarmLevel { get; set; }

        protected MixTray()
        {

        }

        public MixTray(Guid id, Guid? tenantId, string deviceNo, string srcId, string taskSrcId, string recordSrcId, Guid taskId, Guid recordId, string carNumber, int cardIdx, int cardTrayIdx, double cube, int trayIdx, DateTime btime, DateTime etime, int time, double trayCube, string temperature, MixAlarmLevel alarmLevel)
            : base(id)
        {
            TenantId = tenantId;
            DeviceNo = deviceNo;
            SrcId = srcId;
            TaskSrcId = taskSrcId;
            RecordSrcId = recordSrcId;
            TaskId = taskId;
            RecordId = recordId;
            CarNumber = carNumber;
            CardIdx = cardIdx;
            CardTrayIdx = cardTrayIdx;
            Cube = cube;
            TrayIdx = trayIdx;
            Btime = btime;
            Etime = etime;
            Time = time;
            TrayCube = trayCube;
            Temperature = temperature;
            AlarmLevel = alarmLevel;
        }
    }
}
