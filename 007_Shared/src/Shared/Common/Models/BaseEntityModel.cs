/*
 * Base for view models that wrap an entity: derived properties write through to the held entity,
 * and any property change flips IsChanged to true. SyncCollection links an entity collection to an
 * observable collection of wrapper models, building one model per entity and then keeping the
 * entity side in step as models are added, removed or reset. Each link subscribes to events, so it
 * is registered in _disposables and unhooked when the model is disposed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Shared.Common.Models;
public abstract partial class BaseEntityModel<TEntity> : ObservableValidator, IDisposable where TEntity : class
{
    protected readonly TEntity _entity;
    /// <summary>
    /// Cleanup handles registered by SyncCollection, released in reverse order on Dispose.
    /// </summary>
    protected readonly List<IDisposable> _disposables = [];

    private bool _disposed;

    [ObservableProperty]
    private bool isChanged;

    protected BaseEntityModel(TEntity entity)
    {
        _entity = entity;
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The flag makes repeated calls do nothing; with disposing false no managed cleanup is done.
    /// </summary>
    public virtual void Dispose(bool disposing)
    {
        if (_disposed) return;
        _disposed = true;

        if (!disposing)
            return;

        for (var i = _disposables.Count - 1; i >= 0; i--)
            _disposables[i].Dispose();

        _disposables.Clear();
    }

    public TEntity GetEntity()
    {
        return _entity;
    }

    /// <summary>
    /// Excluding IsChanged itself stops the flag's own notification from recursing; every other
    /// change, including selection flags, marks the model changed. IsChanged is never reset here.
    /// </summary>
    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        if (e.PropertyName != nameof(IsChanged))
            IsChanged = true;
    }

    protected void SyncCollection<TRelatedEntity, TRelatedModel>(
        ICollection<TRelatedEntity> originalCollection,
        ObservableCollection<TRelatedModel> observableCollection,
        Action<object?, PropertyChangedEventArgs>? onItemPropertyChanged = null,
        Action<object?, System.Collections.Specialized.NotifyCollectionChangedEventArgs>? onCollectionChanged = null)
        where TRelatedEntity : class
        where TRelatedModel : BaseEntityModel<TRelatedEntity, TRelatedModel>, IFactory<TRelatedEntity, TRelatedModel>
    {
        // Uses the static IFactory.New of the model type as the factory, so callers need not pass
        // one.
        this.SyncCollection(originalCollection, observableCollection, TRelatedModel.New, onItemPropertyChanged, onCollectionChanged);
    }

    protected void SyncCollection<TRelatedEntity, TRelatedModel>(
        ICollection<TRelatedEntity> originalCollection,
        ObservableCollection<TRelatedModel> observableCollection,
        Func<TRelatedEntity, TRelatedModel> modelFactory,
        Action<object?, PropertyChangedEventArgs>? onItemPropertyChanged = null,
        Action<object?, System.Collections.Specialized.NotifyCollectionChangedEventArgs>? onCollectionChanged = null)
        where TRelatedEntity : class
        where TRelatedModel : BaseEntityModel<TRelatedEntity>
    {
        // Both callbacks are wrapped so an item edit or a collection change marks this owner as
        // changed before the caller's own handler runs.
        var collectionSync = new CollectionSync<TRelatedEntity, TRelatedModel>(
            originalCollection,
            observableCollection,
            modelFactory,
            (sender, e) =>
            {
                IsChanged = true;
                onItemPropertyChanged?.Invoke(sender, e);
            },
            (sender, e) =>
            {
                IsChanged = true;
                onCollectionChanged?.Invoke(sender, e);
            }
        );

        _disposables.Add(collectionSync);
    }

    private sealed class CollectionSync<TRelatedEntity, TRelatedModel> : IDisposable
        where TRelatedEntity : class
        where TRelatedModel : BaseEntityModel<TRelatedEntity>
    {
        private readonly ICollection<TRelatedEntity> _entityCollection;
        private readonly ObservableCollection<TRelatedModel> _modelCollection;
        private readonly Func<TRelatedEntity, TRelatedModel> _modelFactory;
        private readonly Action<object?, PropertyChangedEventArgs>? _onItemPropertyChanged;
        private readonly Action<object?, System.Collections.Specialized.NotifyCollectionChangedEventArgs>? _onCollectionChanged;

        public CollectionSync(
            ICollection<TRelatedEntity> entityCollection,
            ObservableCollection<TRelatedModel> modelCollection,
            Func<TRelatedEntity, TRelatedModel> modelFactory,
            Action<object?, PropertyChangedEventArgs>? onItemPropertyChanged = null,
            Action<object?, System.Collections.Specialized.NotifyCollectionChangedEventArgs>? onCollectionChanged = null)
        {
            _entityCollection = entityCollection;
            _modelCollection = modelCollection;
            _modelFactory = modelFactory;
            _onItemPropertyChanged = onItemPropertyChanged;
            _onCollectionChanged = onCollectionChanged;

            // Existing models are discarded and one model is built per entity; the collection
            // handler is attached only after filling, so these initial adds are not written back
            // into the entity collection as duplicates.
            modelCollection.Clear();

            foreach (var entity in entityCollection)
            {
                var model = _modelFactory(entity);
                modelCollection.Add(model);

                model.PropertyChanged += Model_PropertyChanged;
            }

            modelCollection.CollectionChanged += ModelCollection_CollectionChanged;
        }

        private void Model_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            _onItemPropertyChanged?.Invoke(sender, e);
        }

        private void ModelCollection_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
			// A move only reorders models; the entity collection is left as is.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Move)
			{
				_onCollectionChanged?.Invoke(sender, e);
				return;
			}
			// Reset (as from Clear) carries no item lists, so the entity collection is rebuilt
			// from whatever models remain, detaching and reattaching handlers to avoid double
			// subscriptions.
			if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
			{
				foreach (var model in _modelCollection)
				{
					model.PropertyChanged -= Model_PropertyChanged;
				}
				_entityCollection.Clear();

				foreach (var model in _modelCollection)
				{
					_entityCollection.Add(model.GetEntity());
					model.PropertyChanged += Model_PropertyChanged;
				}

				_onCollectionChanged?.Invoke(sender, e);
				return;
			}

			// Replace fills both lists, so it removes the old entity and then adds the new one.
			if (e.OldItems != null)
			{
				foreach (TRelatedModel model in e.OldItems)
				{
					_entityCollection.Remove(model.GetEntity());
					model.PropertyChanged -= Model_PropertyChanged;
				}
			}

			if (e.NewItems != null)
			{
				foreach (TRelatedModel model in e.NewItems)
				{
					_entityCollection.Add(model.GetEntity());

					model.PropertyChanged += Model_PropertyChanged;
				}
			}

			_onCollectionChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// Detaches from the models currently in the collection; the entity and model collections
		/// keep their contents.
		/// </summary>
		public void Dispose()
        {
            _modelCollection.CollectionChanged -= ModelCollection_CollectionChanged;

            foreach (var model in _modelCollection)
            {
                model.PropertyChanged -= Model_PropertyChanged;
            }
        }
    }
}

/// <summary>
/// Adds the model type as a parameter constrained to IFactory, which the first SyncCollection
/// overload needs to call the static New.
/// </summary>
public abstract class BaseEntityModel<TEntity, TModel>(TEntity entity) : BaseEntityModel<TEntity>(entity)
    where TEntity : class
    where TModel : IFactory<TEntity, TModel>;
