/*
 * Fully audited, multi-tenant entity describing a client by name, device number and free-text
 * remark, with lengths capped by the shared MixDbProperties limits.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Clients
{
    public class MixClient : FullAuditedEntity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Name)]

        public string Name { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]

        public string DeviceNo { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Text)]

        public string Remark { get; set; }


        /// <summary>
        /// Protected, so code outside the class hierarchy must use the public constructor, which
        /// sets every field.
        /// </summary>
        protected MixClient()
        {

        }

        public MixClient(Guid id, Guid? tenantId, string name, string deviceNo, string remark)
            : base(id)
        {
            TenantId = tenantId;
            Name = name;
            DeviceNo = deviceNo;
            Remark = remark;
        }
    }
}
