/*
 * Keeps three UnityEngine.Object operators (the bool conversion, == and !=) and two
 * StaticFunctionInvoker generic instantiations referenced from code, so that ahead-of-time
 * compilation has them; the Preserve attribute on each stub stops the managed linker from
 * stripping it. Each stub declares default UnityEngine.Object locals, which are null, and applies
 * one operator to them. It boxes the result into a local that is never read. It then builds an
 * invoker of the matching arity from a null MethodInfo and calls Invoke twice through InvokerBase.
 * The stubs share no state, return nothing and depend on no call order among themselves.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	using System;
	using System.Reflection;
	using UnityEngine;
	using UnityEngine.Scripting;
	using global::Unity.VisualScripting;
	public partial class AotStubs
	{
		/// <summary>
		/// The method name carries another type, but both locals are typed UnityEngine.Object, so
		/// the != referenced here is UnityEngine.Object's own operator. With two null operands it
		/// yields false, which is boxed and dropped.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_PackageResourceImporterWindow_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1586023893_relational = (object)(var_a != var_x);
			// The type arguments <Object, Object, bool> mirror the operator's two operands and
			// bool result. The first Invoke passes a null static target followed by both null
			// operands as boxed arguments.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// The cast to bool uses UnityEngine.Object's implicit conversion; for the null default it
		/// yields false, and the boxed value is stored only to keep the conversion referenced.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c4030902400_as = (object)((bool)var_a);
			// A one-operand conversion pairs with the <Object, bool> instantiation. The trailing
			// Invoke with only the null target references the overload that takes no argument
			// values, so both Invoke overloads appear for this instantiation.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub: two null UnityEngine.Object values compare equal under
		/// UnityEngine.Object's ==, giving true, which nothing reads afterwards.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2054004345_relational = (object)(var_a == var_x);
			// Same three-type invoker as the inequality stubs, because == and != share the
			// (Object, Object) to bool shape.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality again resolves to UnityEngine.Object's != whatever type the name carries;
		/// null against null gives false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_ScrollbarEventHandler_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3004084404_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; because the local is declared as UnityEngine.Object, the name's type
		/// plays no part in which operator is bound.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SelectionCaret_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c977557942_as = (object)((bool)var_a);
			// Both Invoke calls go through an InvokerBase-typed reference, so they bind to
			// InvokerBase's Invoke overloads for this <Object, bool> invoker.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub over two null locals; result true, boxed into an unread local.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SelectionCaret_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c288250579_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; the relational result is boxed so the expression has a use as an object
		/// value, then left unread.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SelectionCaret_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c607572137_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub: a null UnityEngine.Object converts to false, and that is the only value
		/// this method produces.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Settings_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c483871209_as = (object)((bool)var_a);
			// The invoker here takes a single UnityEngine.Object argument, matching the
			// conversion's one operand, and its MethodInfo is null.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; null == null under UnityEngine.Object's operator gives true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Settings_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2063262134_relational = (object)(var_a == var_x);
			// The argument order passed to Invoke is target first (null, as for a static
			// operator), then the left and right operands.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub with the same two null operands as the others, yielding false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Settings_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3212922046_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the same &lt;Object, bool&gt; pairing as every other conversion stub in
		/// this class.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAnimator_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c2113899576_as = (object)((bool)var_a);
			// The second Invoke call supplies no operand, only the null target, unlike the first,
			// which passes var_a.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; both operands default to null, so the comparison result is fixed at true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAnimator_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c4085389115_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; changing the local types away from UnityEngine.Object would change
		/// which != is bound and which invoker arity fits.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAnimator_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c683862909_relational = (object)(var_a != var_x);
			// Three type arguments: two operand types then the bool result, in the same order the
			// operator declares them.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the result of (bool)var_a is false because var_a is the null default.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAsset_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c3514413131_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; the boxed true is kept in a local with a generated suffix and never read.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAsset_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2464629431_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; null != null gives false under UnityEngine.Object's operator.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SpriteAsset_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2138567111_relational = (object)(var_a != var_x);
			// The invoker is created fresh in each stub and is not shared; nothing outlives the
			// method call.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub referencing UnityEngine.Object's implicit bool operator through a cast.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_StyleSheet_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c1895381361_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; the == here binds to UnityEngine.Object's operator because both locals
		/// have that static type.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_StyleSheet_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c879576540_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; boxed false is the computed value, discarded on return.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_StyleSheet_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c566968108_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the (bool) cast on a null reference does not throw for
		/// UnityEngine.Object and returns false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMesh_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c2535933731_as = (object)((bool)var_a);
			// Invokers built from a null MethodInfo appear throughout this class; the
			// instantiation type, not a bound target method, is what each stub references.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; two nulls, result true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMesh_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1413434158_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub using the two-operand pattern and the &lt;Object, Object, bool&gt;
		/// invoker.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMesh_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c492285765_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the name differs from the others but the body is the same as every
		/// other conversion stub here.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMeshUI_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c200703148_as = (object)((bool)var_a);
			// The first Invoke passes the boxed operand; the second passes none, covering both
			// call shapes for the one-argument invoker.
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; compares default values, so the outcome does not depend on any scene or
		/// asset state.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMeshUI_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c989156671_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; null versus null yields false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_SubMeshUI_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2278935050_relational = (object)(var_a != var_x);
			// The casts to object for the target and arguments select Invoke overloads that take
			// object parameters.
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; yields false for the null local.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Text_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c3111605493_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; UnityEngine.Object's == on two nulls returns true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Text_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1828387715_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; same shape as every other inequality stub in this class.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TMPro_TMP_Text_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c392626615_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; although the name carries a visual scripting asset type, the conversion
		/// bound is UnityEngine.Object's.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateGraphAsset_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c3605404404_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; two null UnityEngine.Object locals compare equal.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateGraphAsset_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c925412097_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; result false, boxed and unread.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateGraphAsset_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3337871446_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the null default converts to false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateMachine_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c3468124759_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub built the same way as its neighbours: null operands, boxed result,
		/// three-type invoker.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateMachine_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3420192588_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; != on two null locals gives false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_StateMachine_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3332828343_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub pairing the bool cast with the &lt;Object, bool&gt; invoker.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c4087974899_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; the boxed true goes unused.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1093741776_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; operands and invoker types match the other relational stubs exactly.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptGraphAsset_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c395114511_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; (bool) on null UnityEngine.Object gives false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptMachine_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c1585899191_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub for the two-operand instantiation.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptMachine_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c218707783_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; null against null yields false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_ScriptMachine_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1060155740_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; the name carries a settings type, but the conversion operator bound is
		/// UnityEngine.Object's.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelinePreferences_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c1201295877_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; two nulls compare equal, giving true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelinePreferences_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c2422411666_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; false for two null operands.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelinePreferences_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3190762098_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub returning nothing; the false it computes is only boxed.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelineProjectSettings_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c2623711160_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; the result is true and discarded.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelineProjectSettings_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c873393202_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub following the same pattern of locals, boxed comparison and two Invoke
		/// calls.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void TimelineProjectSettings_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1464216832_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; null converts to false under UnityEngine.Object's implicit operator.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c996286885_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub with the three-type invoker.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c166245101_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; result false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_AnimatorMessageListener_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1989367709_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; same body as every other conversion stub, with only the local's
		/// generated name differing.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c422180934_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; null == null is true.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1282847196_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; two null operands, false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqBehaviour_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c4036888333_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; converts the null default to false and discards it.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c2386493325_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub referencing UnityEngine.Object's == and the &lt;Object, Object, bool&gt;
		/// invoker.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1106474346_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Inequality stub; null != null yields false.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_LudiqScriptableObject_op_Inequality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c3536526643_relational = (object)(var_a != var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Conversion stub; one null operand, the &lt;Object, bool&gt; invoker and two Invoke
		/// calls.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Implicit()
		{var var_a = default(UnityEngine.Object);var var_c2085533044_as = (object)((bool)var_a);
			StaticFunctionInvoker<UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a);
			((InvokerBase)var_arg).Invoke((object)null);
		}
		/// <summary>
		/// Equality stub; two nulls give true, then the invoker's two Invoke calls close the
		/// method.
		/// </summary>
		[UnityEngine.Scripting.PreserveAttribute]
		public static void Unity_VisualScripting_MacroScriptableObject_op_Equality()
		{var var_a = default(UnityEngine.Object);var var_x = default(UnityEngine.Object);var var_c1717684843_relational = (object)(var_a == var_x);
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> var_arg = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>((MethodInfo)null);((InvokerBase)var_arg).Invoke( (object)null, (object)var_a, (object)var_x);
			((InvokerBase)var_arg).Invoke((object)null);
		}
	}
}
