// Stand-in for Yarn Spinner 1 (not available here): Yarn.Value, the number/string/bool/null value of Yarn scripts.
using System;
using System.Globalization;

namespace Yarn
{
    public class Value : IComparable<Value>
    {
        public enum Type { Number, String, Bool, Variable, Null }

        public static readonly Value NULL = new();

        public Type type { get; internal set; } = Type.Null;
        readonly float _number;
        readonly string _string;
        readonly bool _bool;

        public Value() { }

        /// <summary>Wraps a C# value: numbers, strings, bools, another Value or null.</summary>
        public Value(object value)
        {
            switch (value)
            {
                case null: break;
                case Value v: type = v.type; _number = v._number; _string = v._string; _bool = v._bool; break;
                case string s: type = Type.String; _string = s; break;
                case bool b: type = Type.Bool; _bool = b; break;
                case float or double or decimal or int or long or short or byte or sbyte or uint or ulong or ushort:
                    type = Type.Number; _number = Convert.ToSingle(value, CultureInfo.InvariantCulture); break;
                case Enum e: type = Type.Number; _number = Convert.ToSingle(e, CultureInfo.InvariantCulture); break;
                // A type not handled above becomes its ToString text in this stub, where Yarn
                // Spinner 1's Value throws instead.
                default: type = Type.String; _string = value.ToString(); break;
            }
        }

        public float AsNumber => type switch
        {
            Type.Number => _number,
            Type.String => float.TryParse(_string, NumberStyles.Float, CultureInfo.InvariantCulture, out var f) ? f : 0f,
            Type.Bool => _bool ? 1f : 0f,
            _ => 0f,
        };

        public bool AsBool => type switch
        {
            Type.Number => !float.IsNaN(_number) && _number != 0f,
            Type.String => !string.IsNullOrEmpty(_string),
            Type.Bool => _bool,
            _ => false,
        };

        public string AsString => type switch
        {
            Type.Number => float.IsNaN(_number) ? "NaN" : _number.ToString(CultureInfo.InvariantCulture),
            Type.String => _string,
            Type.Bool => _bool.ToString(),
            _ => "null",
        };

        public object BackingValue => type switch
        {
            Type.Number => _number, Type.String => _string, Type.Bool => _bool, _ => null,
        };

        public override string ToString() => $"[Value: type={type}, value={AsString}]";

        public override bool Equals(object obj)
        {
            if (obj is not Value other) return false;
            if (type == Type.Null || other.type == Type.Null)
                return (type == Type.Null || !AsBool) && (other.type == Type.Null || !other.AsBool);
            if (type == Type.String || other.type == Type.String) return AsString == other.AsString;
            if (type == Type.Bool || other.type == Type.Bool) return AsBool == other.AsBool;
            return AsNumber == other.AsNumber;
        }

        public override int GetHashCode() => AsString.GetHashCode();

        public int CompareTo(Value other)
        {
            if (type == Type.String && other.type == Type.String) return string.CompareOrdinal(AsString, other.AsString);
            return AsNumber.CompareTo(other.AsNumber);
        }

        public static Value operator +(Value a, Value b)
        {
            if (a.type == Type.String || b.type == Type.String) return new Value(a.AsString + b.AsString);
            return new Value(a.AsNumber + b.AsNumber);
        }

        public static Value operator -(Value a, Value b) => new(a.AsNumber - b.AsNumber);
        public static Value operator *(Value a, Value b) => new(a.AsNumber * b.AsNumber);
        public static Value operator /(Value a, Value b) => new(a.AsNumber / b.AsNumber);
        public static Value operator %(Value a, Value b) => new(a.AsNumber % b.AsNumber);
        public static Value operator -(Value a) => new(-a.AsNumber);
    }
}
