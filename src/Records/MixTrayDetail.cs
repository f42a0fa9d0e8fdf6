/*
 * Tenant-scoped per-material line of a tray, giving a material, its type, a design amount and an
 * actual amount with an alarm level. It links to its task and its tray both by source id strings
 * and by non-nullable Guids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.Mix.Enums;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    public class MixTrayDetail : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string DeviceNo { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string SrcId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string TaskSrcId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string TraySrcId { get; set; }

        public Guid TaskId { get; set; }

        public Guid TrayId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string Material { get; set; }

        /// <summary>
        /// The material type is a free code string of up to 64 characters, not an enum.
        /// </summary>
        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string MaterialType { get; set; }

        /// <summary>
        /// Design and Actual are stored as supplied; any deviation between them is not computed in
        /// this class.
        /// </summary>
        public double Design { get; set; }

        public double Actual { get; set; }

        public MixAlarmLevel AlarmLevel { get; set; }

        protected MixTrayDetail()
        {

        }

        /// <summary>
        /// Assigns each argument unchanged; lengths and whether TraySrcId agrees with TrayId are
        /// not checked.
        /// </summary>
        public MixTrayDetail(Guid id, Guid? tenantId, string deviceNo, string srcId, string taskSrcId, string traySrcId, Guid taskId, Guid trayId, string material, string materialType, double design, double actual, MixAlarmLevel alarmLevel)
            : base(id)
        {
            TenantId = tenantId;
            DeviceNo = deviceNo;
            SrcId = srcId;
            TaskSrcId = taskSrcId;
            TraySrcId = traySrcId;
            TaskId = taskId;
            TrayId = trayId;
            Material = material;
            MaterialType = materialType;
            Design = design;
            Actual = actual;
            AlarmLevel = alarmLevel;
        }
    }
}
