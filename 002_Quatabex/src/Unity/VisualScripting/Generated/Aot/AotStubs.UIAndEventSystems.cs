/*
 * Declares parameterless static stubs, each of which references one UnityEngine.Object operator on
 * typed null operands: the implicit bool conversion, == or !=. Each stub also builds a closed
 * StaticFunctionInvoker type whose type arguments match that operator, and calls its Invoke method
 * twice. Nothing is returned or stored: every result goes into a local and is dropped, so each
 * stub matters only for the operators, generic types and overloads its body names. The stubs share
 * no state and need no call order. They come in threes per component type, except
 * StandaloneInputModule at the end, which has only the implicit and equality stubs.
 */
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
// ReSharper disable CheckNamespace

namespace Unity.VisualScripting.Generated.Aot
{
	// This file is for forcing IL2CPP AOT compile players to generate code for certain reflection based operations

    public partial class AotStubs
    {
		/// <summary>
		/// The Preserve attribute stops Unity's managed code stripping from removing this method
		/// even though nothing here calls it, so the operator and generic type it names stay in a
		/// stripped build.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_RectMask2D_op_Inequality()
		{
			// Casting null to UnityEngine.Object gives the operand a static type, so overload
			// resolution binds != to UnityEngine.Object's user-defined operator and not to plain
			// reference comparison.
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			// C# does not accept a bare comparison as a statement, so the result is assigned to a
			// local. With both operands null, Unity's != yields false.
			var expr = self != obj;
			// The type arguments follow the operator's signature: two UnityEngine.Object operands
			// and a bool result. null goes into the constructor's single argument.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The leading null fills Invoke's first parameter and the two operands follow, which
			// names the overload that accepts both operands after it.
			optimized.Invoke(null, self, obj);
			// Passing only the leading null names whichever Invoke overload accepts a single
			// argument, so the stub references that entry point as well.
			optimized.Invoke(null);
		}

		/// <summary>
		/// Each stub in a group of three carries its own Preserve attribute. A stub added without
		/// it could be stripped even if its neighbours survive.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Implicit()
		{
			// The verbatim prefix is needed because object is a C# keyword. The declared type is
			// again UnityEngine.Object, which the bool cast below depends on.
			var @object = (UnityEngine.Object)null;

			// This cast uses UnityEngine.Object's implicit conversion to bool. For the null
			// operand here it gives false.
			var expr = (bool)@object;
			// Unlike the comparison stubs, this invoker has a single operand type before the bool
			// result, matching the one-argument conversion operator.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			// The leading null is followed by the single operand, so this names the Invoke
			// overload that takes one operand after the first argument.
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// Both operands are null, so UnityEngine.Object's == returns true here. The same
			// operator also treats a destroyed Unity object as equal to null.
			var expr = a == b;
			// This is the same closed generic type the inequality stubs use, because == and !=
			// share the signature (UnityEngine.Object, UnityEngine.Object) → bool.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Scrollbar_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			// As in every != stub, the operands are declared as the base class, so the operator
			// referenced is UnityEngine.Object's, not one declared on Scrollbar.
			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		/// <summary>
		/// ScrollRect appears only in the method name. The body is the same as the Scrollbar
		/// conversion stub and references the same base-class operator.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// If the operand were declared as System.Object, this cast would fail to compile,
			// because the bool conversion is defined on UnityEngine.Object.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// With System.Object operands, == would fall back to reference equality and never
			// reach Unity's operator. The UnityEngine.Object type keeps the binding on the
			// overloaded ==.
			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ScrollRect_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Both operands are null, so the three-argument call passes null, null and null.
			// Inside this dropped method, only the overload it binds to matters.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// For a null operand, as here, the conversion yields false.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// a and b name the same null, so the comparison takes Unity's null-equals-null path
			// and yields true.
			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Selectable_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The argument order is first parameter, left operand, right operand, mirroring self
			// != obj above.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// Slider inherits the implicit bool conversion from UnityEngine.Object. The operand
			// type, not the method name, decides which operator is referenced.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// Two null operands compare equal, so the result is true.
			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Slider_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Same three-argument shape as every inequality stub. The closed invoker type repeats
			// across the file unchanged.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The Text group repeats the conversion, equality and inequality pattern. Only the
			// method name differs from the groups before it.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Passing a and b after the leading null mirrors the a == b expression just above.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Text_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// This stub references the same != operator as all the others, because the operand
			// type is UnityEngine.Object.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The dropped result would be false for the null operand.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Leading null, then both operands, as in every equality stub.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Toggle_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			// This single-argument call pairs with the three-argument call above, so each
			// inequality stub names both Invoke entry points.
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// ToggleGroup's stubs have the same bodies as Toggle's. Only the names tell the groups
			// apart.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// Both operands are null, so the comparison yields true.
			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_ToggleGroup_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The operands are typed, so they match the invoker's UnityEngine.Object type
			// arguments without conversion.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// For a BaseMeshEffect-named stub, the operand is still declared as
			// UnityEngine.Object.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Same equality call shape. The closed generic type here is identical to the one in
			// the inequality stubs.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_BaseMeshEffect_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// Another instance of the base-class conversion. Removing the cast to
			// UnityEngine.Object on the null above would leave the cast without a typed source.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Outline_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The conversion yields false for the null operand.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// Both operands are null, so the result is true.
			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_PositionAsUV1_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The leading null and two null operands go to the overload that takes operands after
			// the first argument.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// Shadow's group follows the same three-stub pattern.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UI_Shadow_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The UnityEngine.UIElements names follow the same rule: the base-class operand
			// decides the operator, not the namespace in the method name.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Equality call with both null operands after the leading argument.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelEventHandler_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// Same single-operand conversion shape as the PanelEventHandler stub above.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_UIElements_PanelRaycaster_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			// The expression yields false for two null operands.
			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// EventSystems types follow the same base-class pattern as the UI components above.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// The leading null is followed by a and b, matching the expression above.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventSystem_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The conversion gives false for the null operand, and the local is dropped.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_EventTrigger_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Same three-argument inequality call as in every group.
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// The bool conversion stub for BaseInput repeats the pattern unchanged.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Both operands are null, so == gives true.
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInput_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// Operand declared as UnityEngine.Object, so the inherited conversion is what gets
			// referenced.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_BaseInputModule_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			// Two UnityEngine.Object type arguments and a bool result match the != operator's
			// signature.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_PointerInputModule_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// PointerInputModule's stubs repeat BaseInputModule's bodies exactly.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_PointerInputModule_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			var expr = a == b;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, a, b);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_PointerInputModule_op_Inequality()
		{
			var self = (UnityEngine.Object)null;
			var obj = (UnityEngine.Object)null;

			var expr = self != obj;
			// With both operands null, the comparison yields false.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			optimized.Invoke(null, self, obj);
			optimized.Invoke(null);
		}

		/// <summary>
		/// The StandaloneInputModule group here has the conversion and equality stubs but no
		/// inequality stub.
		/// </summary>
		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_StandaloneInputModule_op_Implicit()
		{
			var @object = (UnityEngine.Object)null;

			// For the null operand, this conversion yields false.
			var expr = (bool)@object;
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
			optimized.Invoke(null, @object);
			optimized.Invoke(null);
		}

		[UnityEngine.Scripting.Preserve]
		public static void UnityEngine_EventSystems_StandaloneInputModule_op_Equality()
		{
			var a = (UnityEngine.Object)null;
			var b = (UnityEngine.Object)null;

			// Both operands are null, so Unity's == returns true.
			var expr = a == b;
			// The closed invoker type here matches the comparison stubs throughout the file.
			var optimized = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
			// Three-argument form: the leading null, then both operands.
			optimized.Invoke(null, a, b);
			// This closing single-argument call finishes the last stub, naming the one-argument
			// Invoke overload once more.
			optimized.Invoke(null);
		}
    }
}
