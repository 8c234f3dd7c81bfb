/*
 * Wraps a Location entity as a bindable model whose properties read from and write to that entity.
 * Scalar setters route each change through SetProperty, passing a lambda that stores the new value
 * on the entity. The constructor links the entity's Children and Terminals lists to observable
 * model collections through SyncCollection. Setting a navigation property also rewrites its
 * matching foreign-key id, so the object and the id are kept together.
 */
using Shared.Common.Entities;
using System.Collections.ObjectModel;

namespace Shared.Common.Models
{
    public class LocationModel : BaseEntityModel<Location, LocationModel>,  IFactory<Location, LocationModel>
    {
        /// <summary>
        /// Builds a model around a new, empty Location entity.
        /// </summary>
        public LocationModel() : this(new Location()) { }

        /// <summary>
        /// Null child and terminal lists are replaced with empty lists first, so SyncCollection
        /// always gets a list and later additions have somewhere to go on the entity.
        /// </summary>
        public LocationModel(Location location) : base(location)
        {
            // Initialize children
            if (location.Children == null)
                location.Children = new List<Location>();

            // Both callbacks are null, so no extra handlers are attached beyond what
            // SyncCollection itself does.
            SyncCollection(
                location.Children,
                Children,
                onItemPropertyChanged: null,
                onCollectionChanged: null);

            // Initialize terminals
            if (location.Terminals == null)
                location.Terminals = new List<Terminal>();
            SyncCollection(location.Terminals, Terminals, onItemPropertyChanged: null, onCollectionChanged: null); ;
        }

        /// <summary>
        /// Same as the constructor, in a form usable wherever a Location-to-LocationModel function
        /// is needed.
        /// </summary>
        public static LocationModel New(Location e) => new LocationModel(e);

        /// <summary>
        /// These initializers run before any constructor body, so both collections already exist
        /// when SyncCollection is called.
        /// </summary>
        public ObservableCollection<LocationModel> Children { get; } = new ObservableCollection<LocationModel>();
        public ObservableCollection<TerminalModel> Terminals { get; } = new ObservableCollection<TerminalModel>();

        // Scalar properties
        public Guid? Id => _entity.Id;

        public string Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n); }
        public string Code { get => _entity.Code; set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n); }
        // Foreign keys
        public Guid? ParentId { get => _entity.ParentId; private set => SetProperty(_entity.ParentId, value, _entity, (u, n) => u.ParentId = n); }
        /// <summary>
        /// The four foreign-key setters (ParentId, TypeId, EggProducerSiteId, CountryId) are
        /// private, so they change only through the matching navigation setters below.
        /// </summary>
        public Guid? TypeId { get => _entity.TypeId; private set => SetProperty(_entity.TypeId, value, _entity, (u, n) => u.TypeId = n); }

        public bool IsActive { get => _entity.IsActive; set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n); }
        public bool CanReceiveEggs { get => _entity.CanReceiveEggs; set => SetProperty(_entity.CanReceiveEggs, value, _entity, (u, n) => u.CanReceiveEggs = n); }
        public bool CanStoreFinishedProducts { get => _entity.CanStoreFinishedProducts; set => SetProperty(_entity.CanStoreFinishedProducts, value, _entity, (u, n) => u.CanStoreFinishedProducts = n); }
        public bool CanSupplyProductionComponents { get => _entity.CanSupplyProductionComponents; set => SetProperty(_entity.CanSupplyProductionComponents, value, _entity, (u, n) => u.CanSupplyProductionComponents = n); }

        public Guid? EggProducerSiteId { get => _entity.EggProducerSiteId; private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n); }
        public string? PackingCentreCode { get => _entity.PackingCentreCode; set => SetProperty(_entity.PackingCentreCode, value, _entity, (u, n) => u.PackingCentreCode = n); }
        public string? PackingCentreAltCode { get => _entity.PackingCentreAltCode; set => SetProperty(_entity.PackingCentreAltCode, value, _entity, (u, n) => u.PackingCentreAltCode = n); }

        public string? Address { get => _entity.Address; set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n); }
        public string? City { get => _entity.City; set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n); }
        public string? PostalCode { get => _entity.PostalCode; set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n); }
        public Guid? CountryId { get => _entity.CountryId; private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n); }

        public bool IsVirtual { get => _entity.IsVirtual; set => SetProperty(_entity.IsVirtual, value, _entity, (u, n) => u.IsVirtual = n); }
        public string? Gln { get => _entity.Gln; set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n); }

        // Navigation properties
        public Location? Parent
        {
            get => _entity.Parent;
            set
            {
                // The entity reference is written first and then its id. Assigning null clears
                // ParentId, and assigning a Location with Id X sets ParentId to X.
                SetProperty(_entity.Parent, value, _entity, (u, n) => u.Parent = n);
                // Without this line, ParentId would keep the old parent's id after the navigation
                // changed.
                ParentId = value?.Id;
            }
        }

        public LocationType? Type
        {
            get => _entity.Type;
            set
            {
                SetProperty(_entity.Type, value, _entity, (u, n) => u.Type = n);
                // Setting Type to null also sets TypeId to null, and setting it to a LocationType
                // copies that object's Id.
                TypeId = value?.Id;
            }
        }

        public EggProducerSite? EggProducerSite
        {
            get => _entity.EggProducerSite;
            set
            {
                SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n);
                // Keeps EggProducerSiteId equal to the assigned site's Id, or null when no site is
                // assigned.
                EggProducerSiteId = value?.Id;
            }
        }

        public Country? Country
        {
            get => _entity.Country;
            set
            {
                SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
                // CountryId follows the assigned Country in the same way, including becoming null
                // when Country is null.
                CountryId = value?.Id;
            }
        }
    }
}
