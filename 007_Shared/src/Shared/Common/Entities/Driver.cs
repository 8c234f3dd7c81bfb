/*
 * Represents a driver who can be linked to an employee and to a vehicle. Each link is optional,
 * and the driver also keeps its own code and name.
 */
using Shared.Common.Entities;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities {
    public class Driver : BaseDbEntity {
        #region Foreign Key Ids
        public bool IsActive { get; set; }
        public Guid? EmployeeId { get; set; }
        public Guid? VehicleId { get; set; }
        #endregion
        #region Denormalized Properties
        /// <summary>
        /// Code and Name are stored on the driver itself and are not read from Employee, so they
        /// can differ from the linked employee's record.
        /// </summary>
        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        #endregion
        #region Navigation Properties
        public Employee? Employee { get; set; }
        public Vehicle? Vehicle { get; set; }
        #endregion
    }
}
