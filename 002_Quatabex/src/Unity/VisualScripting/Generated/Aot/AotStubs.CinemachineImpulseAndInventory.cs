/*
 * Keeps UnityEngine.Object operators, some Quatabex.Core members, and the Visual Scripting invoker
 * and accessor generic types that reach them referenced from static methods marked [Preserve].
 * This way managed code stripping keeps them and ahead-of-time compilation sees the generic
 * instantiations. Every Cinemachine-named stub works only on UnityEngine.Object: it applies the
 * bool conversion, == or != to default operands, then builds a StaticFunctionInvoker from null and
 * calls Invoke. The inventory stubs follow one path: PlayerController.Instance, its
 * InventoryHolder, that holder's Inventory as an InventoryBasic, then CanAdd and Add with an
 * ItemStack.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;

namespace Unity.VisualScripting.Generated.Aot
{
	[Preserve]
	public partial class AotStubs
	{
		/// <summary>
		/// Despite the Cinemachine name, the body touches only UnityEngine.Object's != operator,
		/// which Cinemachine components inherit as MonoBehaviours. With both operands null, the
		/// direct evaluation gives false.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineExtension_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			// The type arguments list the two operand types and then the Boolean result. The
			// invoker is constructed from null rather than from a reflected operator.
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			// Invoke is called twice, once with the typed operands and once with only the target,
			// so both call forms are referenced. The target is null because the operator is
			// static.
			caller.Invoke(null);
		}


		/// <summary>
		/// Implicit bool conversion of UnityEngine.Object: a null reference, as in this body,
		/// converts to false, and so does a destroyed object.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachinePathBase_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			// With one operand, the invoker needs just the Object parameter type and the Boolean
			// result.
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		/// <summary>
		/// Equality stub: Unity's == treats two null Objects as equal, so the direct evaluation
		/// here gives true.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachinePathBase_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Each Cinemachine name gets the same three stubs in this order: conversion, ==, then !=.
		/// The three differ only in operator and operand count.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachinePathBase_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Operands are typed UnityEngine.Object, not CinemachineVirtualCameraBase, so these stubs
		/// keep the base-class operators and the Object-based invoker types rather than anything
		/// declared on the named class.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineVirtualCameraBase_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		/// <summary>
		/// op_Implicit, op_Equality and op_Inequality in the method names are the metadata names C#
		/// gives to the implicit conversion, == and != operators.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineVirtualCameraBase_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineVirtualCameraBase_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Nothing in the NoiseSettings bodies mentions NoiseSettings; only the method names carry
		/// it. Renaming or removing that type would therefore not affect these three methods.
		/// </summary>
		[Preserve]
		public static void Cinemachine_NoiseSettings_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_NoiseSettings_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_NoiseSettings_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_SignalSourceAsset_op_Implicit()
		{
			// Locals are initialised with default because C# requires definite assignment before
			// use in the cast. The value is a null Object.
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_SignalSourceAsset_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_SignalSourceAsset_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineInputProvider_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		/// <summary>
		/// The == here is the UnityEngine.Object overload, chosen at compile time from the static
		/// operand types, not a plain reference comparison on object.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineInputProvider_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineInputProvider_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// [Preserve] is applied to each method as well as to the class, marking every stub body
		/// itself for retention under managed code stripping.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineTriggerAction_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineTriggerAction_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineTriggerAction_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_GroupWeightManipulator_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			// The explicit cast to Boolean calls the same implicit operator, so the conversion
			// stands on its own as an expression.
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_GroupWeightManipulator_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_GroupWeightManipulator_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineCollisionImpulseSource_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineCollisionImpulseSource_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineCollisionImpulseSource_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Each stub stands alone: none calls another, and nothing in this class depends on the
		/// order in which the methods are declared.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineFixedSignal_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineFixedSignal_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineFixedSignal_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineImpulseListener_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineImpulseListener_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineImpulseListener_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Default Objects are null, and Unity's operator overloads accept null operands, so these
		/// evaluations reach no engine object.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineImpulseSource_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineImpulseSource_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineImpulseSource_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// Under Unity's null-aware rules, a destroyed object counts as null for all three
		/// operators. For example, destroyed == null is true and (bool)destroyed is false.
		/// </summary>
		[Preserve]
		public static void Cinemachine_CinemachineIndependentImpulseListener_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineIndependentImpulseListener_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_CinemachineIndependentImpulseListener_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_PostFX_CinemachinePostProcessing_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_PostFX_CinemachinePostProcessing_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_PostFX_CinemachinePostProcessing_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// This is the last Cinemachine group. The stubs after it turn to Quatabex.Core members and
		/// use instance invokers and accessors rather than static operator invokers.
		/// </summary>
		[Preserve]
		public static void Cinemachine_PostFX_CinemachineVolumeSettings_op_Implicit()
		{
			UnityEngine.Object invoker_arg0 = default;
			var evalRes = (global::System.Boolean)invoker_arg0;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_PostFX_CinemachineVolumeSettings_op_Equality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 == invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		[Preserve]
		public static void Cinemachine_PostFX_CinemachineVolumeSettings_op_Inequality()
		{
			UnityEngine.Object invoker_arg0 = default;
			UnityEngine.Object invoker_arg1 = default;
			var evalRes = invoker_arg0 != invoker_arg1;
			var caller = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, global::System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}


		/// <summary>
		/// References InventoryBasic.CanAdd(ItemStack, bool) directly on a default receiver and
		/// again through an InstanceFunctionInvoker. Its type arguments are the target type, the
		/// two parameter types and the Boolean result, in the order the operator stubs use.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_InventoryBasic_CanAdd()
		{
			Quatabex.Core.ItemStack invoker_arg0 = default;
			System.Boolean invoker_arg1 = default;
			((Quatabex.Core.InventoryBasic)default).CanAdd(invoker_arg0, invoker_arg1);
			var caller = new InstanceFunctionInvoker<Quatabex.Core.InventoryBasic, Quatabex.Core.ItemStack, System.Boolean, System.Boolean>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			// As with the static stubs, Invoke is referenced with and without arguments. The first
			// argument is the target instance, null here.
			caller.Invoke(null);
		}

		/// <summary>
		/// Reads the instance property InventoryHolder once through a default PlayerController and
		/// once through an InstancePropertyAccessor typed by owner and property type. The value is
		/// discarded with _, and only GetValue is called, so no setter is referenced.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_PlayerController_InventoryHolder()
		{
			_ = default(Quatabex.Core.PlayerController).InventoryHolder;
			var instAccessor = new InstancePropertyAccessor<Quatabex.Core.PlayerController, Quatabex.Core.InventoryHolder>(null);
			instAccessor.GetValue(null);
		}

		/// <summary>
		/// Add takes an ItemStack and an int and, per the invoker's last type argument, returns an
		/// ItemStack. CanAdd above takes a bool in the same position and returns Boolean.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_InventoryBasic_Add()
		{
			Quatabex.Core.ItemStack invoker_arg0 = default;
			System.Int32 invoker_arg1 = default;
			((Quatabex.Core.InventoryBasic)default).Add(invoker_arg0, invoker_arg1);
			var caller = new InstanceFunctionInvoker<Quatabex.Core.InventoryBasic, Quatabex.Core.ItemStack, System.Int32, Quatabex.Core.ItemStack>(null);
			caller.Invoke(null, invoker_arg0, invoker_arg1);
			caller.Invoke(null);
		}

		/// <summary>
		/// Same getter pattern as InventoryHolder. The accessor's type arguments show the property
		/// is declared on InventoryHolder and typed InventoryBasic, which links the
		/// PlayerController, InventoryHolder and InventoryBasic stubs into one chain.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_InventoryHolder_Inventory()
		{
			_ = default(Quatabex.Core.InventoryHolder).Inventory;
			var instAccessor = new InstancePropertyAccessor<Quatabex.Core.InventoryHolder, Quatabex.Core.InventoryBasic>(null);
			instAccessor.GetValue(null);
		}

		/// <summary>
		/// Instance is static, so there is no receiver. It is read on the type and through a
		/// StaticPropertyAccessor whose only type argument is PlayerController, with GetValue given
		/// null.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_PlayerController_Instance()
		{
			_ = Quatabex.Core.PlayerController.Instance;
			var propAccessor = new StaticPropertyAccessor<Quatabex.Core.PlayerController>(null);
			propAccessor.GetValue(null);
		}

		/// <summary>
		/// Only the ItemStack(Item, int) constructor is referenced, with a default Item cast to
		/// name the parameter type. Unlike the other stubs, no invoker or accessor is built for it.
		/// </summary>
		[Preserve]
		public static void Quatabex_Core_ItemStack_ctor()
		{
			System.Int32 invoker_arg1 = default;
			new Quatabex.Core.ItemStack((Quatabex.Core.Item)default, invoker_arg1);
		}

	}
}
