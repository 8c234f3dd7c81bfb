/*
 * Holds a person's birth date, names and child count, plus optional links to person type, marital
 * status, sex and another employee (each a nullable id with its object), and a list of documents.
 */
using System.Collections.ObjectModel;

namespace Shared.Common.Entities;

public class Employee : BaseModel, ISoftDelete
{
    public DateOnly? DateBirth { get; set; }
    public string? Surname { get; set; }
    public string? FirstName { get; set; }
    public int? NumberChildren { get; set; }

    public Guid? IdPersonType { get; set; }
    public PersonType? PersonType { get; set; }

    public Guid? IdMaritalStatus { get; set; }
    public MaritalStatus? MaritalStatus { get; set; }

    public Guid? IdSex { get; set; }
    public Sex? Sex { get; set; }

    /// <summary>
    /// Optional link to another Employee, kept as an id plus the object, like the links above.
    /// </summary>
    public Guid? IdEmployee { get; set; }
    public Entities.Employee? Employee_ { get; set; }

    /// <summary>
    /// Get-only and starts empty, so callers add or remove documents instead of replacing the list;
    /// each change raises a collection-changed notification.
    /// </summary>
    public ObservableCollection<EmployeeDocument> Documents { get; } = [];
}
