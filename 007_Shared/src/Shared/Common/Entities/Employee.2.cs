using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;
namespace Shared.Common.Entities {
    /// <summary>
    /// Employee with an optional link to a login User; UserId stays null for staff without an
    /// account.
    /// </summary>
    public class Employee : BaseDbEntity {
        #region Foreign Key Ids
        public bool IsActive { get; set; }
        public Guid? UserId { get; set; }
        #endregion
        #region Denormalized Properties
        /// <summary>Código de empregado (EmployeeCode) — obrigatório.</summary>
        public string Code { get; set; } = string.Empty;

        /// <summary>Nome do empregado — obrigatório.</summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>Email de trabalho (WorkEmail) — opcional.</summary>
        public string WorkEmail { get; set; } = string.Empty;

        /// <summary>Código de função (JobTitle) — opcional.</summary>
        public string JobTitle { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public User? User { get; set; }
        #endregion
    }
}
