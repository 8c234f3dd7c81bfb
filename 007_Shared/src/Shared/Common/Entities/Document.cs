using Data.Entities.Base;

namespace Shared.Common.Entities
{
    public partial class Document : CompanyBaseEntity;
}
