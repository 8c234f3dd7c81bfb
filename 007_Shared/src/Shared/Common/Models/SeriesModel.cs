/*
 * Wraps a Series entity with Code, Name and IsActive properties that read from and write to it.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    public class SeriesModel : BaseEntityModel<Series, SeriesModel>, IFactory<Series, SeriesModel>
    {
        public SeriesModel() : this((new Series())) { }
        public SeriesModel(Series series) : base(series)
        {
        }
        public static SeriesModel New (Series e) => new SeriesModel(e);


        /// <summary>
        /// Returns the wrapped entity itself rather than a copy, so changes made on it do not pass
        /// through the model's SetProperty setters.
        /// </summary>
        public Series GetSeries() => _entity;
        public Guid? Id => _entity.Id;
        public string Code { get => _entity.Code; set => SetProperty(_entity.Code, value, _entity, ( u, n) => u.Code = n); }
        public string Name { get => _entity.Name; set => SetProperty(_entity.Name, value, _entity, ( u, n) => u.Name = n); }
        public bool IsActive { get => _entity.IsActive; set => SetProperty(_entity.IsActive, value, _entity, ( u, n) => u.IsActive = n); }
    }
}
