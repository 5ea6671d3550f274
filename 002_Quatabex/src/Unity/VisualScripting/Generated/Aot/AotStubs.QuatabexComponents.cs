/*
 * Holds stub methods whose bodies use UnityEngine.Object's overloaded ==, != and bool conversion,
 * and build StaticFunctionInvoker instances with matching generic arguments, so those operator
 * calls and invoker types appear in the compiled code. Every body follows one of three shapes: a
 * one-operand conversion to bool, a two-operand equality, or a two-operand inequality. Each shape
 * is paired with an invoker of the same argument and return types. All locals are null and every
 * result is discarded, so the methods take no input, share no state and need no call order. Each
 * carries Unity's Preserve attribute so that build-time code stripping keeps it.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	#pragma warning disable CS0219 // variable is assigned but its value is never used
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve keeps this method through Unity's managed code stripping even though nothing in
		/// this class calls it. Without the attribute the build may drop the method, and with it
		/// the operator and invoker references it holds.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Yarn_Unity_DialogueRunner_StringUnityEvent_op_Equality()
		{
			// The explicit type is required here, because a null literal gives var nothing to
			// infer from and would not compile. Typing both operands as UnityEngine.Object makes
			// the == below bind to UnityEngine.Object's overloaded operator.
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The result must be assigned somewhere, since a bare comparison is not a valid C#
			// statement. With both sides null, Unity's == returns true. b is never read, which is
			// why CS0219 is suppressed around the class.
			bool b = u_a == u_b;
			// The type arguments mirror the operator's signature: two UnityEngine.Object
			// parameters, then the bool result last. Casting null to MethodInfo fixes the
			// argument's static type, so overload resolution picks a constructor that takes a
			// MethodInfo.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			// This call passes a leading null and then both operands. The next line passes only
			// the null, so the invoker's Invoke is referenced with two different argument counts.
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		/// <summary>
		/// This is the inequality counterpart of the stub above. The two differ only in the
		/// operator applied to the null operands.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Yarn_Unity_DialogueRunner_StringUnityEvent_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Two nulls compare equal under Unity's operator, so != gives false here, the negation
			// of the true produced by the equality stub.
			bool b = u_a != u_b;
			// This uses the same invoker type as the equality stub, because != has the same
			// two-object, bool-returning signature.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		/// <summary>
		/// This stub exercises the bool conversion. It needs only one operand, because the
		/// conversion takes a single value.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void SeldeZa_ConsoleFeatures_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The explicit cast calls UnityEngine.Object's implicit bool conversion, which is true
			// only for an existing, undestroyed object. For the null here, b is false. As with the
			// comparisons, the assignment is what makes the cast a legal statement.
			bool b = (bool)u_a;
			// The two type arguments give one UnityEngine.Object parameter and a bool result,
			// which matches the conversion's signature.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			// This passes null and then the single operand, one value fewer than the
			// three-argument calls in the two-operand stubs.
			u_r.Invoke(null, u_a);
			// The call with only null references Invoke with no operand values, as every stub here
			// does for its own invoker type.
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void SeldeZa_ConsoleFeatures_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This binds to the same UnityEngine.Object == as the first equality stub. The
			// operands' static type decides the operator, so the name on the method does not
			// change which one binds.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void SeldeZa_ConsoleFeatures_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// For two nulls, != evaluates to false.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		/// <summary>
		/// The name mentions ActiveOnDisable, yet the body works only with UnityEngine.Object and
		/// never refers to that type.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_ActiveOnDisable_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// Here null converts to false. A live object would convert to true, and one that has
			// been destroyed would convert to false again.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_ActiveOnDisable_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Declaring two separate locals gives the operator two distinct operands. Both are
			// null, so == evaluates to true.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_ActiveOnDisable_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			// The invoker has three type arguments, and its construction is a valid statement on
			// its own. It is kept in u_r so that the two Invoke calls below can use it.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSensor_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// This is the same conversion body as the other op_Implicit stubs, and b ends up false
			// for the null operand.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSensor_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// As in every equality stub, the comparison result is stored only so that the
			// expression forms a statement.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSensor_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This follows the same inequality pattern: two null UnityEngine.Object operands, and
			// a result of false.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSpawnAndDespawn_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// Only UnityEngine.Object's conversion is involved, whatever type the method name
			// mentions.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSpawnAndDespawn_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Both operands are null, so the comparison is true and its value is discarded.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DecorativeCarSpawnAndDespawn_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			// The type arguments are the same as in the equality stub of this group, so both stubs
			// reference a single invoker instantiation.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CharacterCreatorColorBackgroundSwapper_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The result is false for null, the same outcome as in every other conversion stub in
			// the class.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CharacterCreatorColorBackgroundSwapper_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The equality operator here is UnityEngine.Object's overload, not reference equality
			// on object.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CharacterCreatorColorBackgroundSwapper_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			// The leading type arguments are the parameter types, and the last one, bool, is the
			// return type.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CloseOnExitPress_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The conversion body is unchanged. Only the method name distinguishes this stub from
			// its neighbours.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CloseOnExitPress_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Two nulls again compare as true.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CloseOnExitPress_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This yields false, the inverse of the equality stub just above.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CritterBehaviour_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// This single-operand stub uses a two-type-argument invoker.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CritterBehaviour_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The body mirrors the other equality stubs, and the name does not affect which
			// operator binds.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_CritterBehaviour_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			// The three-argument Invoke passes null followed by both operands.
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DefaultUIBehaviour_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// Null converts to false here.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DefaultUIBehaviour_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The operands are typed as UnityEngine.Object, so Unity's == is used, and it gives
			// true for two nulls.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DefaultUIBehaviour_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			// This is a bool-returning invoker over two UnityEngine.Object parameters, as in all
			// the inequality stubs.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DigitalClock_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// This conversion stub has the same body as the others, with b false for null.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DigitalClock_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The equality result is true and goes unread.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_DigitalClock_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The inequality result is false for the two null operands.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_FadeInProximity_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// Only UnityEngine.Object's bool conversion is involved, not any member of the type in
			// the method's name.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_FadeInProximity_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a == u_b;
			// This invoker has the same two-parameter, bool-returning shape as the other
			// comparison stubs.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_FadeInProximity_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			// The call with only null references Invoke without operand values for this invoker
			// type.
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_LightFlickerVFX_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The conversion of a null UnityEngine.Object gives false.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_LightFlickerVFX_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Unity's == returns true when both operands are null.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_LightFlickerVFX_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// For the same pair, != returns false.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_PlayerMirrorImage_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The body is identical to every other conversion stub, and the method name has no
			// effect on it.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_PlayerMirrorImage_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a == u_b;
			// The type arguments repeat the comparison signature: Object, Object, then the bool
			// result.
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_PlayerMirrorImage_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This inequality on two nulls gives false.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIElementFloatingAnimator_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The cast invokes the implicit operator, and the assignment makes it a statement. The
			// value is false.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIElementFloatingAnimator_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Both operands are null, so b is true.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIElementFloatingAnimator_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			// The leading null comes first, followed by the two operands, matching the other
			// comparison stubs.
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIFloatingElement_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The result is false for the null operand.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIFloatingElement_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This uses the same equality operator as in every stub of this shape.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_UIFloatingElement_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The result is false, as in the other inequality stubs.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_DecorativeCarBehaviour_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The Core names in this group change nothing about the body. It still converts a null
			// UnityEngine.Object to bool, giving false.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_DecorativeCarBehaviour_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Two null operands compare as true.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_DecorativeCarBehaviour_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// Two null operands give false under !=.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_OfficeWallTrigger_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The value is false for null, matching the other conversion stubs.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_OfficeWallTrigger_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The equality is evaluated only so that the operator reference is present, and the
			// result goes unread.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_OfficeWallTrigger_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			// The invoker for a two-operand comparison is called with null and then both operands.
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_LoadPlayModeScenes_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// The null operand converts to false.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_LoadPlayModeScenes_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The result is true for two nulls.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_LoadPlayModeScenes_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The result is false for two nulls.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_BLogicAppUnlock_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// This conversion stub has the same body as all the others in the class.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_BLogicAppUnlock_op_Equality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// This equality uses UnityEngine.Object's operator, and both operands are null.
			bool b = u_a == u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_BLogicAppUnlock_op_Inequality()
		{
			UnityEngine.Object u_a = null; 
			UnityEngine.Object u_b = null;
			// The inequality evaluates to false.
			bool b = u_a != u_b;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a, u_b);
			u_r.Invoke(null);
			
		}
		/// <summary>
		/// This last stub in the class uses the conversion shape, with a one-parameter,
		/// bool-returning invoker.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void Quatabex_Core_BLogic_op_Implicit()
		{
			UnityEngine.Object u_a = null; 
			// Null converts to false, and the value is stored in b only so that the cast is a
			// valid statement.
			bool b = (bool)u_a;
			var u_r = new StaticFunctionInvoker<UnityEngine.Object, bool>((System.Reflection.MethodInfo)null);
			u_r.Invoke(null, u_a);
			// This references Invoke with no operand values, the final invoker use in the class.
			u_r.Invoke(null);
			
		}
	}
	#pragma warning restore CS0219 // variable is assigned but its value is never used
}
