// A stand-in for the Unity engine, not the engine: the attributes that src/ puts on its classes
// and fields. They only mark; there is no inspector or editor to read them.
using System;

namespace UnityEngine
{
    public abstract class PropertyAttribute : Attribute
    {
    }

    public class HeaderAttribute : PropertyAttribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class RangeAttribute : PropertyAttribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
