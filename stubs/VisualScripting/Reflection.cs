// Stand-in for Unity Visual Scripting's optimized reflection (not available here): invokers and accessors that hold
// a method or property and call it by reflection, checking the member against their type arguments.
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Unity.VisualScripting
{
    /// <summary>
    /// InvokerBase and the two property accessors check at construction that the given member fits
    /// their type arguments: its staticness, its return or property type, its parameter types and
    /// its declaring type. They throw ArgumentException if it does not, while a null member is
    /// accepted and fails only when used. Each call goes through reflection after checks that there
    /// is a member, that the argument count or access direction fits and that an instance member
    /// has a target. PropertyAccess.Unwrap then rethrows the member's own exception in place of the
    /// TargetInvocationException wrapper.
    /// </summary>
    public interface IOptimizedInvoker
    {
        void Compile();
        object Invoke(object target, params object[] args);
    }

    public interface IOptimizedAccessor
    {
        void Compile();
        object GetValue(object target);
        void SetValue(object target, object value);
    }

    public abstract class InvokerBase : IOptimizedInvoker
    {
        /// <summary>The method may be null (the AOT stubs pass none); invoking then throws.</summary>
        protected InvokerBase(MethodInfo methodInfo, bool isStatic, Type targetType, Type returnType, params Type[] parameterTypes)
        {
            this.methodInfo = methodInfo;
            this.targetType = methodInfo?.DeclaringType ?? targetType;
            if (methodInfo == null) return;
            if (methodInfo.IsStatic != isStatic || !returnType.IsAssignableFrom(methodInfo.ReturnType)
                || !methodInfo.GetParameters().Select(p => p.ParameterType).SequenceEqual(parameterTypes)
                || (!isStatic && !methodInfo.DeclaringType.IsAssignableFrom(targetType)))
                throw new ArgumentException($"{methodInfo.DeclaringType?.Name}.{methodInfo.Name} does not match {GetType().Name}.", nameof(methodInfo));
        }

        public MethodInfo methodInfo { get; }
        public Type targetType { get; }

        /// <summary>
        /// Compile does nothing in this stub, whereas Unity Visual Scripting builds a delegate for
        /// the method here; calls in this stub go through MethodInfo.Invoke either way.
        /// </summary>
        public virtual void Compile() { }

        public object Invoke(object target) => Call(target, Array.Empty<object>());
        public object Invoke(object target, object arg0) => Call(target, new[] { arg0 });
        public object Invoke(object target, object arg0, object arg1) => Call(target, new[] { arg0, arg1 });
        public object Invoke(object target, params object[] args) => Call(target, args ?? Array.Empty<object>());

        object Call(object target, object[] args)
        {
            if (methodInfo == null) throw new InvalidOperationException($"{GetType().Name} has no method to invoke.");
            if (args.Length != methodInfo.GetParameters().Length)
                throw new TargetParameterCountException($"{methodInfo.Name} takes {methodInfo.GetParameters().Length} arguments, not {args.Length}.");
            if (!methodInfo.IsStatic && target == null) throw new ArgumentNullException(nameof(target));
            return PropertyAccess.Unwrap(() => methodInfo.Invoke(methodInfo.IsStatic ? null : target, args));
        }
    }

    public class StaticFunctionInvoker<TParam0, TResult> : InvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo, true, null, typeof(TResult), typeof(TParam0)) { }
    }

    public class StaticFunctionInvoker<TParam0, TParam1, TResult> : InvokerBase
    {
        public StaticFunctionInvoker(MethodInfo methodInfo) : base(methodInfo, true, null, typeof(TResult), typeof(TParam0), typeof(TParam1)) { }
    }

    public class InstanceFunctionInvoker<TTarget, TParam0, TParam1, TResult> : InvokerBase
    {
        public InstanceFunctionInvoker(MethodInfo methodInfo) : base(methodInfo, false, typeof(TTarget), typeof(TResult), typeof(TParam0), typeof(TParam1)) { }
    }

    public class InstancePropertyAccessor<TTarget, TProperty> : IOptimizedAccessor
    {
        /// <summary>The property may be null (the AOT stubs pass none); accessing it then throws.</summary>
        public InstancePropertyAccessor(PropertyInfo propertyInfo) => this.propertyInfo = PropertyAccess.Check(propertyInfo, false, typeof(TTarget), typeof(TProperty), GetType());
        public PropertyInfo propertyInfo { get; }
        public void Compile() { }
        public object GetValue(object target) => PropertyAccess.Get(propertyInfo, target, GetType());
        public void SetValue(object target, object value) => PropertyAccess.Set(propertyInfo, target, value, GetType());
    }

    public class StaticPropertyAccessor<TProperty> : IOptimizedAccessor
    {
        /// <summary>The property may be null (the AOT stubs pass none); accessing it then throws.</summary>
        public StaticPropertyAccessor(PropertyInfo propertyInfo) => this.propertyInfo = PropertyAccess.Check(propertyInfo, true, null, typeof(TProperty), GetType());
        public PropertyInfo propertyInfo { get; }
        public void Compile() { }
        public object GetValue(object target) => PropertyAccess.Get(propertyInfo, null, GetType());
        public void SetValue(object target, object value) => PropertyAccess.Set(propertyInfo, null, value, GetType());
    }

    static class PropertyAccess // shared by the accessors and invokers
    {
        internal static PropertyInfo Check(PropertyInfo p, bool isStatic, Type targetType, Type propertyType, Type accessor)
        {
            if (p == null) return null;
            if ((p.GetMethod ?? p.SetMethod).IsStatic != isStatic || p.PropertyType != propertyType
                || (!isStatic && !p.DeclaringType.IsAssignableFrom(targetType)))
                throw new ArgumentException($"{p.DeclaringType?.Name}.{p.Name} does not match {accessor.Name}.", "propertyInfo");
            return p;
        }

        internal static object Get(PropertyInfo p, object target, Type accessor)
        {
            Ready(p, target, accessor, p?.CanRead);
            return Unwrap(() => p.GetValue(p.GetMethod.IsStatic ? null : target));
        }

        internal static void Set(PropertyInfo p, object target, object value, Type accessor)
        {
            Ready(p, target, accessor, p?.CanWrite);
            Unwrap(() => { p.SetValue(p.SetMethod.IsStatic ? null : target, value); return null; });
        }

        static void Ready(PropertyInfo p, object target, Type accessor, bool? allowed)
        {
            if (p == null) throw new InvalidOperationException($"{accessor.Name} has no property to access.");
            if (allowed != true) throw new InvalidOperationException($"{p.Name} does not allow that access.");
            if (!(p.GetMethod ?? p.SetMethod).IsStatic && target == null) throw new ArgumentNullException(nameof(target));
        }

        internal static object Unwrap(Func<object> access)
        {
            try { return access(); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
