/*
 * Holds parameterless static stubs that each reference one comparison or conversion operator in
 * two ways: by a direct C# expression, and through a StaticFunctionInvoker closed over that
 * operator's operand and result types. Every stub carries Unity's Preserve attribute, so managed
 * code stripping keeps it along with the operator and generic instantiation it names. For Unity
 * object types the operands are typed as UnityEngine.Object, so the implicit bool, == and != bound
 * are those declared on UnityEngine.Object. The Bounds and Rect stubs instead bind their own
 * struct operators on default values. The stubs share no state and need no call order; each builds
 * its own invoker and calls it once with operands and once with only the leading null.
 */
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Keeps this stub through code stripping even though nothing in this class calls it; only
		/// the references in its body matter, since every value it computes is discarded.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Cloth_op_Implicit()
		{
			// Typed as UnityEngine.Object rather than Cloth, so the conversion below binds to the
			// implicit bool operator declared on UnityEngine.Object; the Cloth in the method name
			// only labels the stub.
			UnityEngine.Object a = null;
			// Direct use of the implicit conversion to bool; with a null reference Unity's
			// operator yields false, and the local is never read.
			bool unusedBoolean = a;

			// Closes the invoker generic over one UnityEngine.Object argument and a bool result,
			// the same shape as the conversion above; its constructor receives null.
			var stub_InvokeOpImplicit_Cloth_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// Passes null first, then the single operand a, matching the one-argument conversion.
			stub_InvokeOpImplicit_Cloth_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Cloth_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Same pattern for the == operator, now with two UnityEngine.Object operands and a bool
		/// result.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Cloth_op_Equality()
		{
			// Both operands are null; Unity's == treats two null references as equal, so the
			// comparison below computes true.
			UnityEngine.Object a = null, b = null;
			bool unusedBoolean = a == b;
			// Three type arguments here (two operands, one result) against two in the conversion
			// stub; the invoker's shape follows the operator's arity.
			var stub_InvokeOpStaticEquality_Cloth_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Operands are passed in declaration order, a then b, after the leading null.
			stub_InvokeOpStaticEquality_Cloth_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Cloth_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// The fully qualified PreserveAttribute is the same attribute as the short [Preserve],
		/// which the using directive resolves; either spelling keeps the stub.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Cloth_op_Inequality()
		{
			// Two null UnityEngine.Object locals, so the != below binds UnityEngine.Object's
			// operator and yields false for two nulls.
			UnityEngine.Object a = null, b = null;
			bool unusedBoolean = a != b;
			// Generic shape matches the equality stub because != also takes two UnityEngine.Object
			// operands and returns bool.
			var stub_InvokeOpStaticInequality_Cloth_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_Cloth_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Cloth_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Camera stubs repeat the Cloth trio; only the method and local names change, the bound
		/// operators stay those of UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Camera_op_Implicit()
		{
			// Declared as UnityEngine.Object, so no Camera type argument ever reaches the invoker
			// or the operator.
			UnityEngine.Object a = null;
			// Implicit bool conversion of a null reference, evaluating to false.
			bool unusedBoolean = a;

			// Instantiation is identical to the Cloth conversion stub: StaticFunctionInvoker with
			// UnityEngine.Object and bool.
			var stub_InvokeOpImplicit_Camera_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Camera_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Camera_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the Camera label, binding UnityEngine.Object's == on two nulls.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Camera_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// Two nulls compare equal, so the discarded result is true.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Camera_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Invoked with null followed by both operands, mirroring the direct comparison just
			// above.
			stub_InvokeOpStaticEquality_Camera_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Camera_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the Camera label; same attribute in its long form.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Camera_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// Two nulls are not unequal, so != computes false here.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_Camera_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Same argument order as the equality call: null, then a, then b.
			stub_InvokeOpStaticInequality_Camera_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Camera_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// FlareLayer stubs follow the identical three-operator layout; the operands remain
		/// UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_FlareLayer_op_Implicit()
		{
			// Null is enough for the operand; only the type the compiler sees decides which
			// operator is referenced.
			UnityEngine.Object a = null;
			// Converts null to bool through UnityEngine.Object's implicit operator, giving false.
			bool unusedBoolean = a;

			// One operand type and one result type, matching a unary conversion.
			var stub_InvokeOpImplicit_FlareLayer_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_FlareLayer_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_FlareLayer_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the FlareLayer label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_FlareLayer_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// With a and b both null, == yields true.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_FlareLayer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_FlareLayer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_FlareLayer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the FlareLayer label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_FlareLayer_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// Both null, so != yields false.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_FlareLayer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_FlareLayer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_FlareLayer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// ReflectionProbe stubs bind the same UnityEngine.Object operators as every object-typed
		/// stub in this class.
		/// </summary>
		[Preserve]
		public static void UnityEngine_ReflectionProbe_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false through the implicit bool operator.
			bool unusedBoolean = a;

			// Invoker type arguments do not mention ReflectionProbe; they are UnityEngine.Object
			// and bool.
			var stub_InvokeOpImplicit_ReflectionProbe_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_ReflectionProbe_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_ReflectionProbe_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the ReflectionProbe label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_ReflectionProbe_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// Evaluates to true, since two null references are equal under Unity's ==.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_ReflectionProbe_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_ReflectionProbe_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_ReflectionProbe_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the ReflectionProbe label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_ReflectionProbe_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// Evaluates to false for the two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_ReflectionProbe_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_ReflectionProbe_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_ReflectionProbe_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Bounds is a struct, so this == is Bounds' own operator rather than UnityEngine.Object's,
		/// and the invoker's type arguments become Bounds, Bounds, bool.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Bounds_op_Equality()
		{
			// Declared without initializers, then assigned on the next lines; C# rejects reading a
			// local that is not definitely assigned, so the comparison needs both assignments.
			UnityEngine.Bounds a, b;
			a = default(UnityEngine.Bounds);
			b = default(UnityEngine.Bounds);
			// Two default Bounds have zero center and zero extents, so they compare equal and the
			// discarded result is true.
			bool unusedBoolean = a == b;
			// Both operand type arguments are the struct Bounds, giving a value-type instantiation
			// distinct from the UnityEngine.Object ones.
			var stub_InvokeOpStaticEquality_Bounds_Bounds_Boolean = new StaticFunctionInvoker<UnityEngine.Bounds, UnityEngine.Bounds, bool>(null);
			// Struct operands passed as a and b after the leading null, as in the reference-type
			// stubs.
			stub_InvokeOpStaticEquality_Bounds_Bounds_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Bounds_Bounds_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality counterpart for Bounds, again using the struct's own operator.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Bounds_op_Inequality()
		{
			// Same declare-then-assign sequence as the equality stub, for the same
			// definite-assignment reason.
			UnityEngine.Bounds a, b;
			a = default(UnityEngine.Bounds);
			b = default(UnityEngine.Bounds);
			// For the same two all-zero Bounds, != yields false.
			bool unusedBoolean = a != b;
			// Same instantiation as the Bounds equality invoker; only the operator referenced by
			// the direct expression differs.
			var stub_InvokeOpStaticInequality_Bounds_Bounds_Boolean = new StaticFunctionInvoker<UnityEngine.Bounds, UnityEngine.Bounds, bool>(null);
			stub_InvokeOpStaticInequality_Bounds_Bounds_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Bounds_Bounds_Boolean.Invoke(null);
		}

		/// <summary>
		/// Rect stubs put inequality before equality; the order has no effect, as no stub in this
		/// class calls another.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Rect_op_Inequality()
		{
			// Rect is a struct, so its own != and == are bound, not UnityEngine.Object's.
			UnityEngine.Rect a, b;
			// A default Rect has x, y, width and height all zero.
			a = default(UnityEngine.Rect);
			b = default(UnityEngine.Rect);
			// Comparing two all-zero Rects with != gives false.
			bool unusedBoolean = a != b;
			// Rect, Rect, bool instantiation, parallel to the Bounds stubs.
			var stub_InvokeOpStaticInequality_Rect_Rect_Boolean = new StaticFunctionInvoker<UnityEngine.Rect, UnityEngine.Rect, bool>(null);
			stub_InvokeOpStaticInequality_Rect_Rect_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Rect_Rect_Boolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub for Rect, completing the pair.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Rect_op_Equality()
		{
			// Assigned on the next two lines before use, satisfying definite assignment.
			UnityEngine.Rect a, b;
			a = default(UnityEngine.Rect);
			b = default(UnityEngine.Rect);
			// The same two zero Rects compare equal, so == gives true.
			bool unusedBoolean = a == b;
			// Identical type arguments to the Rect inequality invoker.
			var stub_InvokeOpStaticEquality_Rect_Rect_Boolean = new StaticFunctionInvoker<UnityEngine.Rect, UnityEngine.Rect, bool>(null);
			stub_InvokeOpStaticEquality_Rect_Rect_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Rect_Rect_Boolean.Invoke(null);
		}

		/// <summary>
		/// LightingSettings stubs return to UnityEngine.Object operands and the three-operator
		/// layout.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightingSettings_op_Implicit()
		{
			// Null typed as UnityEngine.Object picks the base type's implicit conversion.
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			// Unary shape: one UnityEngine.Object argument, bool result.
			var stub_InvokeOpImplicit_LightingSettings_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_LightingSettings_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_LightingSettings_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub for the LightingSettings label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightingSettings_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// Two nulls give true.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_LightingSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_LightingSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_LightingSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub for the LightingSettings label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_LightingSettings_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// Two nulls give false.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_LightingSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_LightingSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_LightingSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// BillboardAsset stubs, same trio on UnityEngine.Object operands.
		/// </summary>
		[Preserve]
		public static void UnityEngine_BillboardAsset_op_Implicit()
		{
			// Only the static type matters; the null value is never dereferenced by this line.
			UnityEngine.Object a = null;
			// Implicit bool of null is false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_BillboardAsset_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_BillboardAsset_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_BillboardAsset_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the BillboardAsset label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_BillboardAsset_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// Both null, so == is true.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_BillboardAsset_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_BillboardAsset_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_BillboardAsset_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the BillboardAsset label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_BillboardAsset_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// Both null, so != is false.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_BillboardAsset_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_BillboardAsset_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_BillboardAsset_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// BillboardRenderer stubs, again the UnityEngine.Object trio.
		/// </summary>
		[Preserve]
		public static void UnityEngine_BillboardRenderer_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Implicit conversion of null, false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_BillboardRenderer_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_BillboardRenderer_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_BillboardRenderer_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the BillboardRenderer label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_BillboardRenderer_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_BillboardRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_BillboardRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_BillboardRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the BillboardRenderer label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_BillboardRenderer_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_BillboardRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_BillboardRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_BillboardRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// LightmapSettings stubs use the same UnityEngine.Object operands and invoker shapes.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightmapSettings_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_LightmapSettings_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_LightmapSettings_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_LightmapSettings_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the LightmapSettings label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightmapSettings_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_LightmapSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_LightmapSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_LightmapSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the LightmapSettings label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_LightmapSettings_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_LightmapSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_LightmapSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_LightmapSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// LightProbes stubs, same three operators on UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightProbes_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_LightProbes_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_LightProbes_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_LightProbes_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the LightProbes label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LightProbes_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_LightProbes_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_LightProbes_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_LightProbes_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the LightProbes label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_LightProbes_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_LightProbes_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_LightProbes_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_LightProbes_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// QualitySettings stubs bind UnityEngine.Object's operators like the others.
		/// </summary>
		[Preserve]
		public static void UnityEngine_QualitySettings_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_QualitySettings_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_QualitySettings_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_QualitySettings_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the QualitySettings label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_QualitySettings_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_QualitySettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_QualitySettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_QualitySettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the QualitySettings label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_QualitySettings_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_QualitySettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_QualitySettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_QualitySettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Mesh stubs, UnityEngine.Object trio.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Mesh_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_Mesh_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Mesh_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Mesh_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the Mesh label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Mesh_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Mesh_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_Mesh_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Mesh_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the Mesh label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Mesh_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_Mesh_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_Mesh_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Mesh_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Renderer stubs, same pattern; the operands stay typed as UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Renderer_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_Renderer_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Renderer_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Renderer_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the Renderer label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Renderer_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Renderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_Renderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Renderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the Renderer label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Renderer_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_Renderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_Renderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Renderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Projector stubs, UnityEngine.Object trio.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Projector_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_Projector_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Projector_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Projector_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the Projector label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Projector_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Projector_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_Projector_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Projector_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the Projector label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Projector_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_Projector_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_Projector_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Projector_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Shader stubs, same three operators.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Shader_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_Shader_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Shader_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Shader_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the Shader label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Shader_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Shader_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_Shader_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Shader_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the Shader label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_Shader_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_Shader_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_Shader_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_Shader_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// TrailRenderer stubs, UnityEngine.Object trio.
		/// </summary>
		[Preserve]
		public static void UnityEngine_TrailRenderer_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_TrailRenderer_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_TrailRenderer_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_TrailRenderer_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the TrailRenderer label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_TrailRenderer_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_TrailRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_TrailRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_TrailRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the TrailRenderer label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_TrailRenderer_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_TrailRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_TrailRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_TrailRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// LineRenderer stubs, same layout.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LineRenderer_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_LineRenderer_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_LineRenderer_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_LineRenderer_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the LineRenderer label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_LineRenderer_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_LineRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_LineRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_LineRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the LineRenderer label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_LineRenderer_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_LineRenderer_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_LineRenderer_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_LineRenderer_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// RenderSettings stubs bind UnityEngine.Object's operators as well.
		/// </summary>
		[Preserve]
		public static void UnityEngine_RenderSettings_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			var stub_InvokeOpImplicit_RenderSettings_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_RenderSettings_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_RenderSettings_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Equality stub under the RenderSettings label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_RenderSettings_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// true for two nulls.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_RenderSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticEquality_RenderSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_RenderSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Inequality stub under the RenderSettings label.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void UnityEngine_RenderSettings_op_Inequality()
		{
			UnityEngine.Object a = null, b = null;
			// false for two nulls.
			bool unusedBoolean = a != b;
			var stub_InvokeOpStaticInequality_RenderSettings_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			stub_InvokeOpStaticInequality_RenderSettings_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticInequality_RenderSettings_Object_Object_Boolean.Invoke(null);
		}

		/// <summary>
		/// Material conversion stub, the same UnityEngine.Object implicit bool as every other
		/// label.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Material_op_Implicit()
		{
			UnityEngine.Object a = null;
			// Null converts to false.
			bool unusedBoolean = a;

			// Unary invoker shape, UnityEngine.Object to bool.
			var stub_InvokeOpImplicit_Material_ToBoolean = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			stub_InvokeOpImplicit_Material_ToBoolean.Invoke(null, a);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpImplicit_Material_ToBoolean.Invoke(null);
		}

		/// <summary>
		/// Material equality stub; like the rest, its operands are UnityEngine.Object and the
		/// result is discarded.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Material_op_Equality()
		{
			UnityEngine.Object a = null, b = null;
			// Two nulls compare equal, so the value is true.
			bool unusedBoolean = a == b;
			var stub_InvokeOpStaticEquality_Material_Object_Object_Boolean = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Same argument layout as every binary stub: null, then a, then b.
			stub_InvokeOpStaticEquality_Material_Object_Object_Boolean.Invoke(null, a, b);

			// Invoke with invalid # of args to trigger reflection-based caching
			stub_InvokeOpStaticEquality_Material_Object_Object_Boolean.Invoke(null);
		}
	}
}
