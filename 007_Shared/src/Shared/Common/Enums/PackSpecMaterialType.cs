/*
 * Sorts pack spec materials into main, auxiliary or product, each with a fixed number.
 */
namespace Shared.Common.Enums;

public enum PackSpecMaterialType
{
	Main = 0,
	Auxiliary = 1,
	Product = 2
}
