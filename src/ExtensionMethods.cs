/*
 * Offers string truncation and Wrap helpers that turn a DTO, or a list of them, into entities: the
 * DTO type's EntityAttribute names the entity type, which is created and given the DTO as its
 * data. Both Wrap overloads return null when that attribute is absent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace iTimeBusinessLayer
{
    static partial class ExtensionMethods
    {
        public static string Truncate(this string value, int maxChars, string append = "")
        {
            // Only overlong strings are cut and get append, so "abcdef".Truncate(3, "...") gives
            // "abc..." while "abc" comes back unchanged.
            if (value.Length > maxChars)
                return value.Substring(0, maxChars) + append;
            return value;
        }


        public static dynamic Wrap<TDTO>(this TDTO obj)
        {
            if (obj == null)
                return null;                
            EntityAttribute attr = GetEntityClass(typeof(TDTO));
            return attr != null ? GetEntityWithData(attr.EntityType, obj) : null;
        }

        public static dynamic Wrap<TDTO>(this List<TDTO> objList)
        {
            EntityAttribute attr = GetEntityClass(typeof(TDTO));
            if(attr == null)
                return null;
            // Builds a List of the entity type at runtime, which is why the return type is dynamic:
            // callers take it as the List of their entity type.
            IList retVal = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(attr.EntityType));
            foreach (TDTO item in objList)
                retVal.Add(GetEntityWithData(attr.EntityType, item));
            return retVal;
        }

        private static EntityAttribute GetEntityClass(Type dtoType)
        {
            // Inherited attributes count, so a derived DTO wraps into its base's entity type.
            return dtoType.GetCustomAttributes(typeof(EntityAttribute), true).FirstOrDefault() as EntityAttribute;
        }

        private static IEntity<TDTO> GetEntityWithData<TDTO>(Type entityType, TDTO data)
        {
            // The entity type needs a public parameterless constructor and must implement IEntity
            // of this DTO type, or the cast fails.
            var retVal = (IEntity<TDTO>)Activator.CreateInstance(entityType);
            retVal.data = data;
            return retVal;
        }

        public static bool HasData(this object myObject)
        {
            // True only for a non-null object with a data property whose value is non-null.
            return myObject != null && myObject.GetType().GetProperty("data") != null && Helper.GeneralHelper.GetDynamicProperty(myObject, "data") != null;
        }
    }
}
