/*
 * Calls UnityEngine.Object's implicit bool conversion and its == and != operators from one static
 * method per 2D joint, effector, physics material and sprite mask type. Each method also creates a
 * matching StaticFunctionInvoker instantiation over Object and bool, so the code for those
 * operators and generic instantiations is compiled into an ahead-of-time build. The class and
 * every method carry [Preserve], which keeps Unity's managed code stripping from removing them,
 * even though nothing here calls them. The methods share no state and need no call order, since
 * each builds its own default operands and invoker. The operators are declared on
 * UnityEngine.Object and inherited, so every method types its operands as Object rather than as
 * the type in its name, and the Object alias resolves to UnityEngine.Object rather than
 * System.Object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Unity.VisualScripting.FullSerializer;
using UnityEngine;
using CoroutineCollection = System.Collections.Generic.List<System.Collections.IEnumerator>;
using UnityEngine.Scripting;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Unity.VisualScripting.Generated.Aot
{
	[Preserve]
	public partial class AotStubs
	{
		[Preserve]
		public static void UnityEngine_AnchoredJoint2D_op_Equality()
		{
			// Both operands are default, which is null for a reference type, so the comparison
			// below compares two null references.
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// UnityEngine.Object's == treats a null reference and a destroyed object alike, so
			// with both operands null p1 is true. The result is thrown away, because the line is
			// there only to put the operator call into compiled code.
			var p1 = o == p;
			
			// Passing default hands null to the constructor. The instance exists so that
			// StaticFunctionInvoker<Object, Object, bool> is built as a concrete generic type
			// whose arguments match the two Object operands and bool result of ==.
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			// Invoke is called once with both operands and once, on the next line, with only the
			// leading null, so both overloads are referenced for this instantiation.
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_AnchoredJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// With the same two null operands, != gives false, the negation of the true result
			// from the equality method above.
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		/// <summary>
		/// Each type from SpringJoint2D through PhysicsMaterial2D gets the same three methods in
		/// this order: implicit bool conversion, equality and inequality. Only the method name
		/// changes, because every body works on UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			// The cast calls UnityEngine.Object's implicit conversion, which returns false for a
			// null or destroyed object, so with o null, p is false.
			var p = (bool)o;
			
			// Two type arguments are used here instead of three, matching the conversion's single
			// Object parameter and its bool result.
			var s = new StaticFunctionInvoker<Object, bool>(default);
			// The single operand follows the leading null here, while the next call passes the
			// null alone, covering both Invoke forms for the two-argument instantiation.
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SpringJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// After its null and destroyed check, Unity's == compares object identity, so two
			// separate live DistanceJoint2D components are unequal even when all their settings
			// match.
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_DistanceJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			// The inequality methods repeat the type arguments <Object, Object, bool>, because !=
			// has the same parameter and result types as ==. The instantiations are therefore
			// identical across all of them.
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FrictionJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			// This explicit cast calls the same implicit operator that an if (o) test on a Unity
			// object uses.
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_HingeJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_RelativeJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_RelativeJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// Overload resolution picks the operator on UnityEngine.Object because both operands
			// are declared with that type, whatever joint the method name mentions.
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_RelativeJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SliderJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SliderJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SliderJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_TargetJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_TargetJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// Swapping the operands gives the same result: o == p and p == o are both true here
			// with two nulls.
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_TargetJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FixedJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			// Even though the cast result p is never read, the call stays in the method, which is
			// what keeps the conversion compiled for the invoker path.
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FixedJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_FixedJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_WheelJoint2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_WheelJoint2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// Because the operands are typed as UnityEngine.Object and not as WheelJoint2D, the
			// call binds to the operator that the base class declares and the joint type inherits.
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_WheelJoint2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		/// <summary>
		/// Effector2D and the effectors after it are components derived from UnityEngine.Object,
		/// like the joints, so the conversion and operators they reach are the same ones, and the
		/// bodies do not change.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Effector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_Effector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_Effector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_AreaEffector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			// For a live AreaEffector2D this conversion would return true. With the default null
			// used here it returns false.
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_AreaEffector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			
			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_AreaEffector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_BuoyancyEffector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_BuoyancyEffector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// The body is the same as every other equality method, and only the method name ties
			// it to BuoyancyEffector2D.
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_BuoyancyEffector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PointEffector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			
			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PointEffector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PointEffector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// The leading null passed to Invoke fills the first position on both calls, while the
			// operands follow it only on the first call.
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PlatformEffector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PlatformEffector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PlatformEffector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SurfaceEffector2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			// Its result, like that of every other conversion in this class, is false, because o
			// is always the default null.
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SurfaceEffector2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SurfaceEffector2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// Two nulls compare equal here, and this holds the same way for every equality method
			// in the class.
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PhysicsUpdateBehaviour2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_ConstantForce2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_ConstantForce2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_ConstantForce2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			// Like the other inequality methods, this one evaluates null != null, which is false.
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		/// <summary>
		/// PhysicsMaterial2D is an asset rather than a component, yet it still derives from
		/// UnityEngine.Object, so the same conversion and operators cover it.
		/// </summary>
		[Preserve]
		public static void UnityEngine_PhysicsMaterial2D_op_Implicit()
		{
			UnityEngine.Object o = default;
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PhysicsMaterial2D_op_Equality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o == p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_PhysicsMaterial2D_op_Inequality()
		{
			UnityEngine.Object o = default;
			UnityEngine.Object p = default;
			var p1 = o != p;
			

			var s = new StaticFunctionInvoker<Object,Object,bool>(default);
			s.Invoke(null, o, p);
			s.Invoke(null);
		}
		[Preserve]
		public static void UnityEngine_SpriteMask_op_Implicit()
		{
			UnityEngine.Object o = default;
			// This is the last method in the class. Like the other conversion methods, it casts a
			// null o to bool, which yields false, and it references the two-argument invoker with
			// both Invoke forms.
			var p = (bool)o;
			

			var s = new StaticFunctionInvoker<Object, bool>(default);
			s.Invoke(null, o);
			s.Invoke(null);
		}
	}
}
