/*
 * Turns a System.Type into either a new, empty units object or a parsed unit enum value.
 * CreateUnits(Type) chooses a class by exact type equality. Its two three-argument overloads build
 * on it and then set UnitsValue and UnitsType; the string overload first resolves the enum through
 * CreateUnitType. GetType turns a bare class name into a Type in the Midelor.Shared.Units
 * namespace, so a stored name can be fed into CreateUnits. A type with no matching branch yields
 * null rather than an exception.
 */
using System;

namespace Midelor.Shared.Units
{
   /// <summary>
   /// Factory that creates IUnits objects.
   /// </summary>
   public static class UnitsFactory
   {
      /// <summary>
      /// Creates an IUnits object of the specified type.
      /// </summary>
      /// <param name="unitType">The Type of IUnits object to create.</param>
      /// <returns>The IUnits object.</returns>
      public static IUnits CreateUnits(System.Type unitType)
      {
         // The tests use exact equality, so a class derived from one of these types matches no
         // branch and falls through to null.
         if (unitType == typeof(Acceleration))
         {
            return new Acceleration();
         }
         else if (unitType == typeof(AngularAcceleration))
         {
            return new AngularAcceleration();
         }
         else if (unitType == typeof(AngularRotation))
         {
            return new AngularRotation();
         }
         else if (unitType == typeof(AngularSpeed))
         {
            return new AngularSpeed();
         }
         else if (unitType == typeof(Force))
         {
            return new Force();
         }
         else if (unitType == typeof(Inertia))
         {
            return new Inertia();
         }
         else if (unitType == typeof(Length))
         {
            return new Length();
         }
         else if (unitType == typeof(Power))
         {
            return new Power();
         }
         else if (unitType == typeof(Pressure))
         {
            return new Pressure();
         }
         else if (unitType == typeof(Speed))
         {
            return new Speed();
         }
         else if (unitType == typeof(Time))
         {
            return new Time();
         }
         else if (unitType == typeof(Temperature))
         {
            return new Temperature();
         }
         else if (unitType == typeof(Torque))
         {
            return new Torque();
         }
         else if (unitType == typeof(TorsionalStiffness))
         {
            return new TorsionalStiffness();
         }
         else
         {
            // An unlisted type returns null, so callers that use the result directly must check it
            // first.
            return null;
         }
      }

      /// <summary>
      /// Creates an IUnits object of the specified type and initilizes it.
      /// </summary>
      /// <param name="unitType">The unit type to create.</param>
      /// <param name="value">THe unit value.</param>
      /// <param name="units">The units enum of the unit type.</param>
      /// <returns></returns>
      public static IUnits CreateUnits(System.Type unitType, double value, object units)
      {
         // If unitType is not one of the fourteen listed types, u is null and the next line throws
         // NullReferenceException.
         IUnits u = CreateUnits(unitType);
         u.UnitsValue = value;
         u.UnitsType = units;
         return u;
      }

      /// <summary>
      /// Creates an IUnits object of the specified type and initilizes it.
      /// </summary>
      /// <param name="unitType">The unit type to create.</param>
      /// <param name="value">THe unit value.</param>
      /// <param name="units">The string enum of the unit's unit type.</param>
      /// <returns></returns>
      public static IUnits CreateUnits(System.Type unitType, double value, string units)
      {
         IUnits u = CreateUnits(unitType);
         u.UnitsValue = value;
         // Both methods list the same fourteen types, so once CreateUnits has succeeded this call
         // always reaches a parse branch. Any failure here comes from the string not naming a
         // member of that enum.
         u.UnitsType = CreateUnitType(unitType, units);
         return u;
      }

      /// <summary>
      /// Accepts either a units class or its enum type, so typeof(Torque) and
      /// typeof(TorqueUnitType) both parse into TorqueUnitType. For example, ("LbIn",
      /// typeof(Torque)) returns TorqueUnitType.LbIn boxed as object. Enum.Parse is case-sensitive
      /// here and throws ArgumentException for a name the enum lacks. It also accepts a numeric
      /// string, even one outside the defined values.
      /// </summary>
      public static object CreateUnitType(Type unitType, string unit_conversion)
      {
         if (unitType == typeof(Acceleration) || unitType == typeof(AccelerationUnitType))
         {
            return Enum.Parse(typeof(AccelerationUnitType), unit_conversion);
         }
         else if (unitType == typeof(AngularAcceleration) || unitType == typeof(AngularAccelerationUnitType))
         {
            return Enum.Parse(typeof(AngularAccelerationUnitType), unit_conversion);
         }
         else if (unitType == typeof(AngularRotation) || unitType == typeof(AngularRotationUnitType))
         {
            return Enum.Parse(typeof(AngularRotationUnitType), unit_conversion);
         }
         else if (unitType == typeof(AngularSpeed) || unitType == typeof(AngularSpeedUnitType))
         {
            return Enum.Parse(typeof(AngularSpeedUnitType), unit_conversion);
         }
         else if (unitType == typeof(Force) || unitType == typeof(ForceUnitType))
         {
            return Enum.Parse(typeof(ForceUnitType), unit_conversion);
         }
         else if (unitType == typeof(Inertia) || unitType == typeof(InertiaUnitType))
         {
            return Enum.Parse(typeof(InertiaUnitType), unit_conversion);
         }
         else if (unitType == typeof(Length) || unitType == typeof(LengthUnitType))
         {
            return Enum.Parse(typeof(LengthUnitType), unit_conversion);
         }
         else if (unitType == typeof(Power) || unitType == typeof(PowerUnitType))
         {
            return Enum.Parse(typeof(PowerUnitType), unit_conversion);
         }
         else if (unitType == typeof(Pressure) || unitType == typeof(PressureUnitType))
         {
            return Enum.Parse(typeof(PressureUnitType), unit_conversion);
         }
         else if (unitType == typeof(Speed) || unitType == typeof(SpeedUnitType))
         {
            return Enum.Parse(typeof(SpeedUnitType), unit_conversion);
         }
         else if (unitType == typeof(Time) || unitType == typeof(TimeUnitType))
         {
            return Enum.Parse(typeof(TimeUnitType), unit_conversion);
         }
         else if (unitType == typeof(Temperature) || unitType == typeof(TemperatureUnitType))
         {
            return Enum.Parse(typeof(TemperatureUnitType), unit_conversion);
         }
         else if (unitType == typeof(Torque) || unitType == typeof(TorqueUnitType))
         {
            return Enum.Parse(typeof(TorqueUnitType), unit_conversion);
         }
         else if (unitType == typeof(TorsionalStiffness) || unitType == typeof(TorsionalStiffnessUnitType))
         {
            return Enum.Parse(typeof(TorsionalStiffnessUnitType), unit_conversion);
         }
         else
         {
            // Unlike an unknown string, an unknown type gives null instead of throwing.
            return null;
         }
      }

      /// <summary>
      /// For example, "Torque" becomes "Midelor.Shared.Units.Torque". Type.GetType with a name that
      /// is not assembly-qualified searches only the calling assembly and the core library, and
      /// returns null when nothing matches.
      /// </summary>
      public static Type GetType(string typeStr)
      {
         return Type.GetType(string.Format("Midelor.Shared.Units.{0}", typeStr));
      }
   }
}
