/*
 * Tenant-scoped task entity for one device, looked up by device number and source id. It holds a
 * code, a name, planned and actual cube, indexes and a begin and end time. MixRecord, MixTray and
 * MixTrayDetail point back to it through TaskSrcId strings and TaskId Guids.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Records
{
    public class MixTask : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string DeviceNo { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string SrcId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string Code { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]
        public string Name { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]

        public string UseArea { get; set; }

        /// <summary>
        /// Cube and ActualCube are stored independently; neither is derived from the other here.
        /// </summary>
        public double Cube { get; set; }

        public double ActualCube { get; set; }

        public int CardIdx { get; set; }

        public int TrayIdx { get; set; }

        /// <summary>
        /// Named BeginTime and EndTime here, while the related record and tray entities use Btime
        /// and Etime.
        /// </summary>
        public DateTime BeginTime { get; set; }

        public DateTime EndTime { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]
        public string ToneName { get; set; }

        protected MixTask()
        {

        }

        /// <summary>
        /// Copies every argument unchecked; unlike the record, tray and detail entities, the task
        /// carries no alarm level.
        /// </summary>
        public MixTask(Guid id, Guid? tenantId, string deviceNo, string srcId, string code, string name, string useArea, double cube, double actualCube, int cardIdx, int trayIdx, DateTime beginTime, DateTime endTime, string toneName)
            : base(id)
        {
            TenantId = tenantId;
            DeviceNo = deviceNo;
            SrcId = srcId;
            Code = code;
            Name = name;
            UseArea = useArea;
            Cube = cube;
            ActualCube = actualCube;
            CardIdx = cardIdx;
            TrayIdx = trayIdx;
            BeginTime = beginTime;
            EndTime = endTime;
            ToneName = toneName;
        }
    }
}
