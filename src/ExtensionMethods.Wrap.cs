using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer
{
    static partial class ExtensionMethods
    {
        /// <summary>
        /// Wraps each record in the entity type that the caller names; unlike Wrap(), the result is
        /// typed.
        /// </summary>
        public static List<TEntity> Wrap<TEntity, TDTO>(this List<TDTO> objList) where TEntity : IEntity<TDTO>, new()
        {
            return objList.Select(item => item.Wrap<TEntity, TDTO>()).ToList();
        }

        /// <summary>A null record gives a null entity, as in Wrap().</summary>
        public static TEntity Wrap<TEntity, TDTO>(this TDTO obj) where TEntity : IEntity<TDTO>, new()
        {
            if (obj == null)
                return default(TEntity);
            return new TEntity { data = obj };
        }

        /// <summary>Wraps each record in the entity type that the caller names as the only type argument.</summary>
        public static List<TEntity> Wrap<TEntity>(this IList objList)
        {
            return objList.Cast<object>().Select(item => item.Wrap<TEntity>()).ToList();
        }

        public static TEntity Wrap<TEntity>(this object obj)
        {
            if (obj == null)
                return default(TEntity);
            TEntity entity = Activator.CreateInstance<TEntity>();
            typeof(TEntity).GetProperty("data").SetValue(entity, obj, null);
            return entity;
        }

        /// <summary>Wraps each record through the caller's own constructor call.</summary>
        public static List<TEntity> Wrap<TDTO, TEntity>(this List<TDTO> objList, Func<TDTO, TEntity> wrap)
        {
            return objList.Select(wrap).ToList();
        }

        public static TEntity Wrap<TDTO, TEntity>(this TDTO obj, Func<TDTO, TEntity> wrap)
        {
            return obj == null ? default(TEntity) : wrap(obj);
        }
    }
}
