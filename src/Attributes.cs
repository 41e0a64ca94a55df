/*
 * Declares an attribute that marks a class with one entity type, which the Wrap extension methods
 * read.
 */
using System;

namespace iTimeBusinessLayer
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class EntityAttribute : Attribute
    {
        private Type entityType;
        public Type EntityType { get { return this.entityType; } }
        public EntityAttribute(Type entityType) { this.entityType = entityType; }
    }    
}
