/*
 * Minimal tenant-scoped entity holding one concrete strength code of at most 64 characters; unlike
 * MixClient it has no audit fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace Zalvotia.Ics.Mix.Clients
{
    public class MixConcreteStrength : Entity<Guid>, IMultiTenant
    {
        public Guid? TenantId { get; set; }

        [MaxLength(MixDbProperties.MaxLength_Code)]
        public string Code { get; set; }

        protected MixConcreteStrength()
        {

        }

        /// <summary>
        /// Assigns the values as given; the code length is not checked here.
        /// </summary>
        public MixConcreteStrength(Guid id, Guid? tenantId, string code)
            : base(id)
        {
            TenantId = tenantId;
            Code = code;
        }
    }
}
