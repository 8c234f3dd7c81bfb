/*
 * Converts a sort criterion between an expression-based OrderCriterion and a plain property name
 * with a direction, a form that can be stored or sent. FromOrderCriterion reads the member name
 * out of the key selector lambda, and ToOrderCriterion builds a new lambda from that name, so a
 * round trip keeps only the name and the direction.
 */
using System;
using System.Linq.Expressions;
using Shared.Common.ValueObjects;

namespace Shared.Common;

public class SerializableOrderCriterion
{
    public string PropertyName { get; set; }
    public SortDirection Direction { get; set; }

    public SerializableOrderCriterion(string propertyName, SortDirection direction)
    {
        PropertyName = propertyName;
        Direction = direction;
    }

    public static SerializableOrderCriterion FromOrderCriterion<TEntity>(OrderCriterion<TEntity> orderCriteria)
    {
        var keySelector = orderCriteria.KeySelector;
        var direction = orderCriteria.Direction;

        // Extrai o nome da propriedade do KeySelector
        if (keySelector.Body is UnaryExpression unaryExpr && 
            unaryExpr.Operand is MemberExpression memberExpr &&
            memberExpr.Expression is ParameterExpression)
        {
            // Matches selectors such as x => x.Age, where a value-type member boxed to object
            // wraps the member access in a Convert node.
            return new SerializableOrderCriterion(memberExpr.Member.Name, direction);
        }
        else if (keySelector.Body is MemberExpression directMemberExpr &&
                 directMemberExpr.Expression is ParameterExpression)
        {
            // Matches a direct access such as x => x.Name; a nested path like x => x.A.B fails the
            // ParameterExpression check and falls through to the throw.
            return new SerializableOrderCriterion(directMemberExpr.Member.Name, direction);
        }

        throw new ArgumentException("Invalid expression form");
    }

    public static OrderCriterion<TEntity> ToOrderCriterion<TEntity>(SerializableOrderCriterion serializableCriterion)
    {
        // Cria expressão lambda: entity => entity.PropertyName
        var parameter = Expression.Parameter(typeof(TEntity), "entity");
        // Expression.PropertyOrField throws ArgumentException when TEntity has no property or
        // field with this name.
        Expression propertyAccess = Expression.PropertyOrField(parameter, serializableCriterion.PropertyName);

        // Converte para object (boxing se for value type)
        if (propertyAccess.Type.IsValueType)
        {
            // Boxing lets the lambda fit Func<TEntity, object>, producing the same Convert shape
            // that FromOrderCriterion unwraps.
            propertyAccess = Expression.Convert(propertyAccess, typeof(object));
        }

        var keySelector = Expression.Lambda<Func<TEntity, object>>(propertyAccess, parameter);

        return new OrderCriterion<TEntity>(keySelector, serializableCriterion.Direction);
    }
}
