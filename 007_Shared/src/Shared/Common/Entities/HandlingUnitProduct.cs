/*
 * Adds to the partial HandlingUnitProduct a nullable expiration id and an obsolete alias for the
 * renamed lot-detail id.
 */
using Datalayer;
using System;

namespace Shared.Common.Entities
{
    public partial class HandlingUnitProduct
    {
        public Guid? ProductExpirationId { get; set; }

        [Obsolete("Use ReceiveReceiveLotDetailId (the DB column was renamed from ReceiveLotDetailId).")]
        public Guid? ReceiveLotDetailId
        {
            // The alias stores nothing itself, so both names always show one value.
            get => ReceiveReceiveLotDetailId;
            set => ReceiveReceiveLotDetailId = value;
        }
    }
}
