/*
 * Marks DateTime and DateTime? properties with a DateTimeKind, and the static Apply walks an
 * entity's properties by reflection to stamp that kind onto their current values. SpecifyKind
 * keeps the ticks unchanged and only replaces the Kind flag, so no time conversion happens. A null
 * entity is ignored.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Quantum.Server.Data
{
   [AttributeUsage(AttributeTargets.Property)]
   public class DateTimeKindAttribute : Attribute
   {
      private readonly DateTimeKind _kind;

      public DateTimeKindAttribute(DateTimeKind kind)
      {
         _kind = kind;
      }

      public DateTimeKind Kind => _kind;

      public static void Apply(object entity)
      {
         if (entity == null) { return; }
         foreach (var propertyInfo in entity.GetType().GetProperties().Where(x => x.PropertyType == typeof(DateTime) || x.PropertyType == typeof(DateTime?)))
         {
            var attribute = propertyInfo.GetCustomAttribute<DateTimeKindAttribute>();
            if (attribute != null)
            {
               // Nullable properties are read as DateTime? and non-nullable ones are lifted from
               // DateTime, so both share the HasValue check; a nullable property holding null is
               // left as it is.
               DateTime? value = propertyInfo.PropertyType == typeof(DateTime?) ? (DateTime?)propertyInfo.GetValue(entity) : (DateTime)propertyInfo.GetValue(entity);
               if (value.HasValue)
               {
                  propertyInfo.SetValue(entity, DateTime.SpecifyKind(value.Value, attribute.Kind));
               }
            }
         }
      }
   }
}
