using Shared.Common;
using Shared.Common.Entities;
using Shared.Diagnostics;
using Shared.Models;

namespace Shared.Interfaces;

public partial interface IApiHub
{
    /// <summary>
    /// Retrieves the first employee based on the specified ordering criteria.
    /// </summary>
    /// <param name="orderCriteria">A list of ordering criteria to determine the sequence of employees.</param>
    /// <param name="includes">An optional array of related entities to include in the query.</param>
    /// <returns>A task that represents the asynchronous operation, containing the first <see cref="Employee"/> that matches
    /// the criteria, or <see langword="null"/> if no employees exist.</returns>
    Task<Employee?> Employee_GetFirstAsync([LuminaOrder<Employee>(nameof(Employee.Surname), nameof(Employee.FirstName), nameof(Employee.DateBirth))] List<SerializableOrderCriterion>? orderCriteria = default, [LuminaInclude<Employee>([nameof(EmployeeDocument.DocumentType), nameof(EmployeeDocument.RegistrationCompany), nameof(EmployeeDocument.RegistrationState)])] string[]? includes = default);

    /// <summary>
    /// Retrieves the last <see cref="Employee"/> based on the specified ordering criteria.
    /// </summary>
    /// <param name="orderCriteria">A list of criteria used to sort the employees, specifying the properties and directions (e.g., ascending or
    /// descending).</param>
    /// <param name="includes">An optional array of related entities to include in the query.</param>
    /// <returns>A task that represents the asynchronous operation, containing the last <see cref="Employee"/> that matches
    /// the criteria, or <see langword="null"/> if no employees exist.</returns>
    Task<Employee?> Employee_GetLastAsync([LuminaOrder<Employee>(nameof(Employee.Surname), nameof(Employee.FirstName), nameof(Employee.DateBirth))] List<SerializableOrderCriterion>? orderCriteria = default, [LuminaInclude<Employee>([nameof(EmployeeDocument.DocumentType), nameof(EmployeeDocument.RegistrationCompany), nameof(EmployeeDocument.RegistrationState)])] string[]? includes = default);
    /// <summary>
    /// Returns the employee that follows currentId in the given order. Sorting defaults to the same
    /// Surname, FirstName, DateBirth keys as the first and last lookups, so a caller can step
    /// through the sequence with matching results. The includes allowed here name EmployeeDocument
    /// members, so related document data is requested through this parameter.
    /// </summary>
    Task<Employee?> Employee_GetNextAsync([LuminaRequired] Guid currentId, [LuminaOrder<Employee>(nameof(Employee.Surname), nameof(Employee.FirstName), nameof(Employee.DateBirth))] List<SerializableOrderCriterion>? orderCriteria = default, [LuminaInclude<Employee>([nameof(EmployeeDocument.DocumentType), nameof(EmployeeDocument.RegistrationCompany), nameof(EmployeeDocument.RegistrationState)])] string[]? includes = default);
    /// <summary>
    /// Mirror of the next lookup, returning the employee before currentId. currentId is marked
    /// required, so an empty Guid cannot be used to ask for the start of the sequence; use the
    /// first or last lookup for that. Pass the same order criteria to both directions, or stepping
    /// back and forth will not return to the same record.
    /// </summary>
    Task<Employee?> Employee_GetPreviousAsync([LuminaRequired] Guid currentId, [LuminaOrder<Employee>(nameof(Employee.Surname), nameof(Employee.FirstName), nameof(Employee.DateBirth))] List<SerializableOrderCriterion>? orderCriteria = default, [LuminaInclude<Employee>([nameof(EmployeeDocument.DocumentType), nameof(EmployeeDocument.RegistrationCompany), nameof(EmployeeDocument.RegistrationState)])] string[]? includes = default);
}
