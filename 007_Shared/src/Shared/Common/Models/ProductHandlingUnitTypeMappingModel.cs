/*
 * Wraps a product-to-handling-unit-type mapping entity in a model whose properties read from it
 * and write through to it. Each setter passes the current value, new value, entity and an
 * assignment lambda to the base SetProperty. Assigning a Product, HandlingUnitType or UOM also
 * sets the matching id from that object's Id, keeping key and navigation in step.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Models
{
	public class ProductHandlingUnitTypeMappingModel : BaseEntityModel<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>, IFactory<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingModel>
	{
		/// <summary>
		/// Wraps a newly created entity, so a model can be built without one at hand.
		/// </summary>
		public ProductHandlingUnitTypeMappingModel() : this(new ProductHandlingUnitTypeMapping()) { }

		public ProductHandlingUnitTypeMappingModel(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) : base(productHandlingUnitTypeMapping) { }

		/// <summary>
		/// Does the same as the entity constructor, but as a method callers can pass around.
		/// </summary>
		public static ProductHandlingUnitTypeMappingModel New(ProductHandlingUnitTypeMapping e)
		{
			return new ProductHandlingUnitTypeMappingModel(e);
		}

		public Guid? Id => _entity.Id;

		#region Scalar Properties

		/// <summary>
		/// The three id setters are private, so outside code changes them only through the
		/// navigation setters below.
		/// </summary>
		public Guid? HandlingUnitTypeId { get => _entity.HandlingUnitTypeId; private set => SetProperty(_entity.HandlingUnitTypeId, value, _entity, (u, n) => u.HandlingUnitTypeId = n); }

		public Guid? ProductId { get => _entity.ProductId; private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n); }

		public Guid? UOMId { get => _entity.UOMId; private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n); }

		public decimal Quantity { get => _entity.Quantity; set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n); }

		#endregion

		#region Navigation Properties

		public Product Product
		{
			get => _entity.Product;
			set
			{
				SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
				// Runs after the navigation is set. A null Product clears ProductId, and a Product
				// whose Id is X sets ProductId to X.
				ProductId = value?.Id;
			}
		}

		public HandlingUnitType HandlingUnitType
		{
			get => _entity.HandlingUnitType;
			set
			{
				SetProperty(_entity.HandlingUnitType, value, _entity, (u, n) => u.HandlingUnitType = n);
				HandlingUnitTypeId = value?.Id;
			}
		}

		public UOM UOM
		{
			get => _entity.UOM;
			set
			{
				SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
				UOMId = value?.Id;
			}
		}

		#endregion
	}
	
}
