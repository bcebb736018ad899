// Stand-in for the runtime services of the UnityScript port: Boo.Lang.Runtime.RuntimeServices and
// UnityScript.Lang.UnityRuntimeServices, which the ported scripts call to reach members by name.
// Boo.Lang is not served by a package registry. Each reads and writes public fields and
// properties through reflection, converting a value to the member's type; a null target throws.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        internal static MemberInfo Member(object target, string name)
        {
            if (target == null) throw new NullReferenceException("Object reference not set to an instance of an object (member '" + name + "').");
            MemberInfo m = (MemberInfo)target.GetType().GetProperty(name) ?? target.GetType().GetField(name);
            return m ?? throw new MissingMemberException(target.GetType().Name, name);
        }

        internal static object Coerce(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (value is IConvertible && (type.IsPrimitive || type == typeof(string))) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            return value;
        }

        internal static object Get(object target, string name)
        {
            MemberInfo m = Member(target, name);
            return m is PropertyInfo p ? p.GetValue(target) : ((FieldInfo)m).GetValue(target);
        }

        public static object SetProperty(object target, string name, object value)
        {
            MemberInfo m = Member(target, name);
            if (m is PropertyInfo p) p.SetValue(target, Coerce(value, p.PropertyType));
            else ((FieldInfo)m).SetValue(target, Coerce(value, ((FieldInfo)m).FieldType));
            return value;
        }

        public static object GetSlice(object target, string name, object[] args) => ((IList)Get(target, name))[Convert.ToInt32(args[0])];

        public static void SetSlice(object target, string name, object[] args)
        {
            var list = (IList)Get(target, name);
            list[Convert.ToInt32(args[0])] = Coerce(args[1], list.GetType().GetElementType() ?? typeof(object));
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs is IConvertible && rhs is IConvertible && !(lhs is string) && !(rhs is string))
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            return Equals(lhs, rhs);
        }

        public static bool UnboxBoolean(object value) => Convert.ToBoolean(value, CultureInfo.InvariantCulture);

        public static float UnboxSingle(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);

        public static int UnboxInt32(object value) => Convert.ToInt32(value, CultureInfo.InvariantCulture);

        public static bool ToBool(object value) => value is IConvertible c && !(value is string) ? c.ToDouble(CultureInfo.InvariantCulture) != 0 : value != null;
    }
}

namespace UnityScript.Lang
{
    using Boo.Lang.Runtime;

    public static class UnityRuntimeServices
    {
        public static object GetProperty(object target, string name) => RuntimeServices.Get(target, name);

        /// <summary>Calls the method by name; an IEnumerator result runs as a coroutine of the target.</summary>
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
        {
            if (target == null) throw new NullReferenceException("Object reference not set to an instance of an object (method '" + name + "').");
            // Takes the first public method with this name and this number of parameters, whatever
            // the types of the arguments; Boo's runtime dispatch instead chooses among overloads
            // by the arguments' types.
            MethodInfo m = target.GetType().GetMethods().First(x => x.Name == name && x.GetParameters().Length == args.Length);
            object result = m.Invoke(target, args);
            if (result is IEnumerator routine && target is MonoBehaviour b) return b.StartCoroutine(routine);
            return result;
        }
    }
}
