/*
 * Keeps references to UnityEngine.Object's inequality, equality and bool-conversion operators, and
 * to the matching StaticFunctionInvoker generic types, with one static method per listed
 * EventSystems or Timeline type and operator. Each method makes null operands with default and
 * applies the operator once directly. It then builds an invoker from a null MethodInfo and calls
 * Invoke twice, first with the operands and then with a single null argument. The methods share no
 * state, take no parameters, return nothing and need no call order. Every method carries Preserve
 * so Unity's managed code stripping keeps it and the members it references.
 */
using System;
using Unity.VisualScripting;

namespace Unity.VisualScripting.Generated.Aot {

    public partial class AotStubs {
        // These stubs are guaranteed never to be called at runtime.
        // They are here only to populate the AOT compiler.
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_StandaloneInputModule_op_Inequality() {
            // The operand type is UnityEngine.Object, not StandaloneInputModule, so the operator
            // named below is the one declared on UnityEngine.Object. Default of a reference type
            // is null, so both operands start as null.
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Writing the != expression directly puts a call to the operator in the method body.
            // Traced with the two null operands, Unity's overload gives false, and the inferred
            // bool local only holds that value.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            // The type arguments follow the operator's signature: two UnityEngine.Object operands,
            // then System.Boolean as the result. Casting null to MethodInfo gives the literal a
            // type, so overload resolution picks the constructor that takes a MethodInfo.
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // Passing null first and then both operands names the typed Invoke form with two
            // operands. The next line passes a single null argument, which names a shorter form,
            // so this closed invoker type is referenced through both.
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        /// <summary>
        /// Preserve asks Unity's managed code stripping to keep this method, which also keeps the
        /// operator and invoker members its body refers to.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Implicit() {
            // The bool conversion is unary, so only one null UnityEngine.Object is declared here,
            // against two in the comparison stubs.
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The cast to System.Boolean resolves to UnityEngine.Object's implicit bool operator.
            // Traced with the null operand, it gives false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            // This invoker has two type arguments, one operand type and the System.Boolean result,
            // so it is a different closed generic type from the three-argument one used for == and
            // !=.
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // As in the binary stubs, the first Invoke passes null followed by the operand, and
            // the next line passes null alone, naming two Invoke forms on this closed type.
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Equality() {
            // Both operands are null with static type UnityEngine.Object, and that static type
            // decides how the == below binds.
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Because both operands are statically UnityEngine.Object, == binds to Unity's
            // overload rather than to plain reference comparison. Two nulls compare equal, so the
            // traced result is true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            // The equality and inequality stubs use the same three type arguments, so this line
            // and the != stubs name one single closed StaticFunctionInvoker type.
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_BaseRaycaster_op_Inequality() {
            // This body matches the StandaloneInputModule inequality stub line for line, and only
            // the method name differs. Editing one stub leaves every other stub unchanged.
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // With two null operands the traced result is false, the negation of the equality
            // stub's true.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        /// <summary>
        /// The Physics2DRaycaster stubs repeat the BaseRaycaster set: an implicit-bool method, an
        /// equality method and an inequality method, with bodies identical to theirs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The conversion is written as an explicit cast, which C# accepts for an implicit
            // operator and which makes the operator call visible in the body.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            // Changing these type arguments would name a different closed invoker type, not the
            // one the bool-conversion stubs share.
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Traced with null and null, Unity's equality operator returns true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            // The MethodInfo cast appears in every stub. Without it, the bare null would leave the
            // choice of constructor to whatever reference-type overloads exist.
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The typed call supplies two UnityEngine.Object values after the leading null,
            // matching the first two type arguments of the invoker.
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_Physics2DRaycaster_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // On two null UnityEngine.Object values, != gives false under Unity's overload, the
            // opposite of the equality stub above.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The operands passed here have the operator's parameter type, and that is what
            // selects the typed Invoke overload over the short one on the next line.
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Implicit() {
            // Default yields null, so the conversion on the next line, traced, gives false.
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            // Only StaticFunctionInvoker is used, which fits the operators being static members
            // that take no instance.
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The single operand follows the leading null, matching the invoker's one operand type
            // argument.
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Assigning the comparison to a var local gives it type bool, and nothing later in the
            // method reads it.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // Both typed Invoke calls in the equality stubs pass the same pair of nulls, so the
            // traced comparison would again be null against null.
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            // The second call's single argument is null, so no operand values reach that form of
            // Invoke.
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_PhysicsRaycaster_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // This is the same != on two nulls as in every other inequality stub, traced to false.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The operand order here matches the expression above: the first operand is the left
            // side, the second the right.
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The conversion's result type is System.Boolean, which is why that type is the
            // invoker's last type argument on the next line.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            // The result type is listed last among the type arguments, after the single operand
            // type, matching the order used in the binary stubs.
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Both sides are statically UnityEngine.Object here too, so the UIBehaviour name on
            // the method does not change which operator binds.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The leading null is the same in every Invoke call in this file, in both the typed
            // and the short form.
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EventSystems_UIBehaviour_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Traced with null and null, the UIBehaviour inequality stub gives false, the same as
            // every other inequality stub.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // Reordering the operands here would not change the closed invoker type, since both
            // type arguments are UnityEngine.Object.
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        /// <summary>
        /// From here the same three stubs repeat for Timeline types. Operands stay typed as
        /// UnityEngine.Object, so the operators referenced are unchanged and only the method names
        /// differ.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // Traced with the null operand, the bool conversion for ActivationTrack gives false,
            // as for the EventSystems types.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The typed call passes one operand after the leading null, and the short call below
            // passes none.
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Null against null under Unity's overload gives true here, matching the EventSystems
            // equality stubs.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // This invoker is the same three-argument closed type built in the EventSystems stubs.
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ActivationTrack_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The traced result is false for two nulls, as in every inequality stub.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // The pair of Invoke calls keeps both Invoke forms referenced for the three-argument
            // invoker.
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The AnimationPlayableAsset conversion stub has the same body as every other
            // conversion stub, so the method name is the only difference.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The two null operands make the traced equality true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationPlayableAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The traced inequality on two nulls is false.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // For AnimationTrack the conversion operand is null as well, so the traced result is
            // false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // With both operands statically UnityEngine.Object, this == binds to Unity's overload,
            // and null against null gives true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AnimationTrack_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Two nulls give false through Unity's != overload.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The TimelineAsset conversion stub, traced with null, yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Null compared to null gives true for the TimelineAsset equality stub.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TimelineAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The TimelineAsset inequality stub yields false on the same pair of nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // TrackAsset's conversion stub follows the same one-operand pattern, traced to false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The TrackAsset equality stub compares two nulls and yields true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_TrackAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // TrackAsset's inequality on two nulls yields false.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // AudioPlayableAsset's conversion stub, traced with the null operand, gives false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // Null equals null under Unity's overload, so the AudioPlayableAsset equality stub
            // gives true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioPlayableAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // AudioPlayableAsset's inequality stub gives false on its two nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // The AudioTrack conversion also starts from a null operand and yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The AudioTrack equality stub gives true for two nulls.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_AudioTrack_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The AudioTrack inequality stub gives false for two nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // ControlPlayableAsset's conversion stub, traced, yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The ControlPlayableAsset equality stub compares null with null and gets true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlPlayableAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The ControlPlayableAsset inequality stub gets false for the same operands.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // ControlTrack's conversion on null yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // ControlTrack's equality on two nulls yields true.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_ControlTrack_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // ControlTrack's inequality on two nulls yields false.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_Marker_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // Marker's conversion stub has the same one-operand body, traced to false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_Marker_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The Marker equality stub yields true for null against null.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_Marker_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The Marker inequality stub yields false for null against null.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // MarkerTrack's conversion stub, traced with null, gives false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // MarkerTrack's equality stub gives true on two nulls.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_MarkerTrack_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // MarkerTrack's inequality stub gives false on two nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // SignalAsset's conversion stub on a null operand yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // SignalAsset's equality stub yields true for two nulls.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalAsset_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // SignalAsset's inequality stub yields false for two nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // SignalEmitter's conversion stub, traced with null, yields false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The SignalEmitter equality stub yields true on null and null.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalEmitter_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // The SignalEmitter inequality stub yields false on null and null.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalReceiver_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // SignalReceiver's conversion stub on null gives false.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalReceiver_op_Equality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // SignalReceiver's equality stub gives true for two nulls.
            var variable_op_Equality = (aot_arg0 == aot_arg1);
            var invoker_op_Equality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Equality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Equality.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalReceiver_op_Inequality() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            UnityEngine.Object aot_arg1 = default(UnityEngine.Object);
            // SignalReceiver's inequality stub gives false for two nulls.
            var variable_op_Inequality = (aot_arg0 != aot_arg1);
            var invoker_op_Inequality = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            invoker_op_Inequality.Invoke(null, aot_arg0, aot_arg1);
            invoker_op_Inequality.Invoke(null);
        }
        /// <summary>
        /// SignalTrack gets the implicit-bool stub, with a body identical to every other conversion
        /// stub above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalTrack_op_Implicit() {
            UnityEngine.Object aot_arg0 = default(UnityEngine.Object);
            // Traced with the null operand, SignalTrack's conversion gives false, like every
            // conversion stub in the list.
            var variable_op_Implicit = (System.Boolean)aot_arg0;
            var invoker_op_Implicit = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>((System.Reflection.MethodInfo)null);
            // This typed call and the short call after it reference the same two Invoke forms on
            // the two-argument invoker type as the earlier conversion stubs.
            invoker_op_Implicit.Invoke(null, aot_arg0);
            invoker_op_Implicit.Invoke(null);
        }
    }
}
