/*
 * Tenant-scoped record entity for one device, looked up by device number and source id and linked
 * to its task, client and alarm level. The public constructor copies each argument into the
 * matching property without validation, while the protected one leaves every property at its
 * default.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    public class MixRecord : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string DeviceNo { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string SrcId { get; set; }

        /// <summary>
        /// The task is referenced both by this source id string and by the nullable TaskId Guid
        /// below; nothing in this class keeps the two in step.
        /// </summary>
        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string TaskSrcId { get; set; }

        public Guid? TaskId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]

        public string UseArea { get; set; }

        public double Cube { get; set; }

        public double ActualCube { get; set; }

        public int CardIdx { get; set; }

        public int TrayIdx { get; set; }

        public DateTime Btime { get; set; }

        public DateTime Etime { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]
        public string ToneName { get; set; }

        /// <summary>
        /// Stored as a plain code string with the same 64-character cap as
        /// MixConcreteStrength.Code; no Guid reference to that entity is kept.
        /// </summary>
        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string ConcreteStrength { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]

        public string ProjectName { get; set; }

        /// <summary>
        /// Non-nullable, unlike TaskId, so a record always carries a client Guid, which is
        /// Guid.Empty when none is supplied.
        /// </summary>
        public Guid ClientId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]

        public string CustomerName { get; set; }

        public double CurCarNum { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string CarNumber { get; set; }

        public MixAlarmLevel AlarmLevel { get; set; }

        protected MixRecord()
        {

        }

        /// <summary>
        /// Assigns each argument to its property as given; string lengths, the order of Btime and
        /// Etime and Cube against ActualCube are not checked.
        /// </summary>
        public MixRecord(Guid id, Guid? tenantId, string deviceNo, string srcId, string taskSrcId, Guid? taskId, string useArea, double cube, double actualCube, int cardIdx, int trayIdx, DateTime btime, DateTime etime, string toneName, string concreteStrength, string projectName, Guid clientId, string customerName, double curCarNum, string carNumber, MixAlarmLevel alarmLevel)
            : base(id)
        {
            TenantId = tenantId;
            DeviceNo = deviceNo;
            SrcId = srcId;
            TaskSrcId = taskSrcId;
            TaskId = taskId;
            UseArea = useArea;
            Cube = cube;
            ActualCube = actualCube;
            CardIdx = cardIdx;
            TrayIdx = trayIdx;
            Btime = btime;
            Etime = etime;
            ToneName = toneName;
            ConcreteStrength = concreteStrength;
            ProjectName = projectName;
            ClientId = clientId;
            CustomerName = customerName;
            CurCarNum = curCarNum;
            CarNumber = carNumber;
            AlarmLevel = alarmLevel;
        }
    }
}
