/*
 * Value object whose code and name are fixed in the constructor, since both setters are private.
 */
using Shared.Common.Enums;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.ValueObjects;

[Table("CarrierType", Schema = "QRCore")]
public class CarrierType
{
    public CarrierTypeCode Code { get; private set; }
    public string Name { get; private set; }

    /// <summary>
    /// Enum ToString gives the member name, or the plain number when the value has no defined
    /// member.
    /// </summary>
    public CarrierType(CarrierTypeCode code) 
    {
        Code = code;
        Name = code.ToString();
    }
}
