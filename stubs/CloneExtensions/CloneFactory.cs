// Stand-in for CloneExtensions (not served here): a deep copy of an object graph through its public fields and properties.
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace CloneExtensions;

public static class CloneFactory
{
    /// <summary>
    /// Returns a deep copy of <paramref name="source"/>: objects are copied through their public fields and
    /// settable public properties, collections item by item, and an object reached twice (including through a
    /// cycle) is copied once, so the copy keeps the shape of the original graph.
    /// </summary>
    public static T GetClone<T>(this T source) => (T)Clone(source, new Dictionary<object, object>(ReferenceEqualityComparer.Instance))!;

    private static object? Clone(object? source, Dictionary<object, object> clones)
    {
        if (source == null || IsImmutable(source.GetType()))
        {
            return source;
        }

        if (clones.TryGetValue(source, out var existing))
        {
            return existing;
        }

        var type = source.GetType();
        if (source is Array array)
        {
            var arrayClone = Array.CreateInstance(type.GetElementType()!, Enumerable.Range(0, array.Rank).Select(array.GetLength).ToArray());
            clones[source] = arrayClone;
            if (array.Rank == 1)
            {
                for (var i = 0; i < array.Length; i++)
                {
                    arrayClone.SetValue(Clone(array.GetValue(i), clones), i);
                }
            }
            else
            {
                Array.Copy(array, arrayClone, array.Length);
            }

            return arrayClone;
        }

        var clone = CreateInstance(type);
        clones[source] = clone;
        if (!CopyItems(source, clone, clones))
        {
            CopyMembers(source, clone, clones);
        }

        return clone;
    }

    private static void CopyMembers(object source, object clone, Dictionary<object, object> clones)
    {
        var type = source.GetType();
        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsInitOnly))
        {
            field.SetValue(clone, Clone(field.GetValue(source), clones));
        }

        foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!property.CanRead || property.GetIndexParameters().Length > 0 || property.GetMethod!.IsStatic)
            {
                continue;
            }

            if (property.SetMethod is { IsPublic: true })
            {
                property.SetValue(clone, Clone(property.GetValue(source), clones));
            }
            else if (property.GetValue(source) is { } sourceItems && property.GetValue(clone) is { } cloneItems && !ReferenceEquals(sourceItems, cloneItems))
            {
                // A get-only collection property is filled in the instance the new object made for itself.
                clones[sourceItems] = cloneItems;
                CopyItems(sourceItems, cloneItems, clones);
            }
        }
    }

    // Copies the items of a dictionary or a mutable collection; false when the object is neither.
    private static bool CopyItems(object source, object clone, Dictionary<object, object> clones)
    {
        if (source is IDictionary sourceDictionary && clone is IDictionary cloneDictionary && !cloneDictionary.IsReadOnly)
        {
            cloneDictionary.Clear();
            foreach (DictionaryEntry entry in sourceDictionary)
            {
                cloneDictionary[Clone(entry.Key, clones)!] = Clone(entry.Value, clones);
            }

            return true;
        }

        if (source is IList sourceList && clone is IList cloneList && !cloneList.IsReadOnly && !cloneList.IsFixedSize)
        {
            cloneList.Clear();
            foreach (var item in sourceList)
            {
                cloneList.Add(Clone(item, clones));
            }

            return true;
        }

        var collectionInterface = clone.GetType().GetInterfaces()
            .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>));
        if (collectionInterface == null || (bool)collectionInterface.GetProperty("IsReadOnly")!.GetValue(clone)!)
        {
            return false;
        }

        collectionInterface.GetMethod("Clear")!.Invoke(clone, null);
        var add = collectionInterface.GetMethod("Add")!;
        foreach (var item in (IEnumerable)source)
        {
            add.Invoke(clone, [Clone(item, clones)]);
        }

        return true;
    }

    private static object CreateInstance(Type type)
    {
        var constructor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
        return constructor != null ? constructor.Invoke(null) : RuntimeHelpers.GetUninitializedObject(type);
    }

    private static bool IsImmutable(Type type) =>
        type.IsValueType || type == typeof(string) || typeof(Type).IsAssignableFrom(type) || typeof(Delegate).IsAssignableFrom(type);
}
