/*
 * Holds static stub methods whose computed values are all discarded. Each one references a
 * UnityEngine.Object operator (the implicit bool conversion, == or !=), or, in one case, the
 * InputActionReference-to-InputAction conversion. Each also builds a StaticFunctionInvoker whose
 * type arguments match that operator's signature. The Preserve attribute on every method keeps
 * Unity's code stripping from removing them, so an ahead-of-time build keeps the operators and the
 * closed generic invoker types they mention. The methods share no state and need no call order,
 * and every operand is a default value.
 */
using UnityEngine;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Stub for equality on SignalTrack. The operands are typed as UnityEngine.Object because
        /// the == that applies is the one declared on that base class, so the base operator is what
        /// gets referenced and preserved.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalTrack_op_Equality()
        {
            // The default of a reference type is null, so both operands start as null and no
            // object is created or loaded.
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            // The discard keeps the == call in the compiled body while throwing away its value.
            // Unity's == treats two null references as equal, so this evaluates to true.
            _ = leftA == rightA;
            // The type arguments mirror the operator's signature: two UnityEngine.Object operands,
            // then the Boolean result. This line therefore names the closed type
            // StaticFunctionInvoker<Object, Object, Boolean>, which the build must contain.
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            // The first argument is the target, null here as for any static operator with no
            // instance. The two operands follow in parameter order, left then right.
            result1.Invoke(null, leftA, rightA);
            // This call passes the target alone, so the shorter call form on the same closed type
            // is referenced too. Neither call's value is kept.
            result1.Invoke(null);
        }

        /// <summary>
        /// Mirror of the equality stub using !=. Because != has the same (Object, Object) to
        /// Boolean shape, it names the same closed invoker type as the stub above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_SignalTrack_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            // With both operands null, != returns false, the negation of the true that == gives
            // for the same pair.
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Stub for the bool conversion on GroupTrack, reached through UnityEngine.Object. No
        /// operator is written out, because comparing with true forces the conversion to run first.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_GroupTrack_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            // The implicit operator converts the operand to bool, and the built-in bool == then
            // compares it with the literal. A null operand converts to false, so false == true
            // leaves result1 false.
            System.Boolean result1 = operation1 == true;
            // This invoker has two type arguments, one operand and the Boolean result, so its
            // closed type differs from the three-argument one the equality stubs use.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            // The target is null, followed by the single operand. Unlike the equality stubs, there
            // is no second operand to pass.
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for GroupTrack. Its body matches the SignalTrack one, so both keep the
        /// same base operator and the same closed invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_GroupTrack_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            // The comparison is kept only for its reference to the operator, so any edit that
            // removes the expression also removes that reference.
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for GroupTrack, completing the conversion, == and != set for this type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_GroupTrack_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// PlayableTrack gets the same three stubs, and this first one covers the bool conversion
        /// through the base class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_PlayableTrack_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            // result1 is never read. The assignment exists so that the conversion is compiled into
            // the body.
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for PlayableTrack, following the same steps: discard the == result, then
        /// build a three-type-argument invoker and call it with a null target.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_PlayableTrack_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for PlayableTrack. The != here and the == above differ only in operator,
        /// not in operand types or invoker shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Timeline_PlayableTrack_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// First of the InputActionAsset stubs, covering the bool conversion. The local is
        /// UnityEngine.Object, so no InputActionAsset member is referenced by this body.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionAsset_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            // As in the other conversion stubs, a null operand converts to false, and false
            // compared with true gives false.
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for InputActionAsset. Both operands default to null, so no asset has to
        /// exist for this body to compile.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionAsset_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for InputActionAsset. It shares its closed invoker type with the
        /// equality stub just above and with every other equality and inequality stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionAsset_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Stub for the conversion from InputActionReference to InputAction. It is the only stub
        /// here whose operand and result are not UnityEngine.Object and Boolean.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionReference_op_Implicit()
        {
            var operation1 = default(UnityEngine.InputSystem.InputActionReference);
            // A cast expression selects a user-defined conversion whether it is declared implicit
            // or explicit, so this line references the conversion operator between the two types.
            // The operand is null, from default.
            UnityEngine.InputSystem.InputAction result1 = (UnityEngine.InputSystem.InputAction)operation1;
            // The type arguments are InputActionReference then InputAction, with the source type
            // first and the result last, matching the conversion's signature.
            var invoker1 = new StaticFunctionInvoker<UnityEngine.InputSystem.InputActionReference, UnityEngine.InputSystem.InputAction>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// The _0 suffix keeps this second InputActionReference conversion stub distinct from the
        /// one above. This one covers the bool conversion inherited through UnityEngine.Object
        /// rather than the InputAction conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionReference_op_Implicit_0()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for InputActionReference. Like the rest, it references the operator on
        /// UnityEngine.Object, not one declared on the reference type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionReference_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for InputActionReference, the fourth and last stub for that type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputActionReference_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for InputSettings. Method names must stay distinct across every
        /// file of this partial class, because these parameterless methods cannot be told apart by
        /// signature.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for InputSettings. Adding another type needs only a new method name,
        /// because the body depends on the base class alone.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for InputSettings. The operands stay null, so != yields false here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_InputSettings_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for PlayerInput. The Boolean result is always computed from a null
        /// operand, giving false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for PlayerInput. The target argument comes first in each invoke call,
        /// before the operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for PlayerInput, built on the same closed three-argument invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInput_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for PlayerInputManager, again typed through UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for PlayerInputManager. Two nulls compare equal, so the discarded value is
        /// true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for PlayerInputManager.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_PlayerInputManager_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for TrackedPoseDriver. The local's declared type, not the class in
        /// the method name, decides which conversion is referenced.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for TrackedPoseDriver. Changing the locals to a subclass type would still
        /// bind to the base == unless that subclass declared its own.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for TrackedPoseDriver.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_XR_TrackedPoseDriver_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for InputSystemUIInputModule. Without Preserve, nothing would
        /// reference this method, and the linker could strip it along with the references it holds.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for InputSystemUIInputModule.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for InputSystemUIInputModule, with the same null operands and discarded
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_InputSystemUIInputModule_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for MultiplayerEventSystem. The conversion runs on null and gives
        /// false, as elsewhere in this class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for MultiplayerEventSystem.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for MultiplayerEventSystem.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_MultiplayerEventSystem_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for TrackedDeviceRaycaster. The invoker has one operand type
        /// argument and a Boolean result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for TrackedDeviceRaycaster.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for TrackedDeviceRaycaster.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_TrackedDeviceRaycaster_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for VirtualMouseInput.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for VirtualMouseInput. The operand order in Invoke matches the order of
        /// the invoker's first two type arguments.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for VirtualMouseInput.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_UI_VirtualMouseInput_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for OnScreenButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for OnScreenButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for OnScreenButton.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenButton_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for OnScreenControl. This body matches the OnScreenButton one,
        /// since both go through the base conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for OnScreenControl.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for OnScreenControl.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenControl_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for OnScreenStick.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for OnScreenStick.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for OnScreenStick.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_OnScreen_OnScreenStick_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for TouchSimulation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for TouchSimulation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for TouchSimulation.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_InputSystem_EnhancedTouch_TouchSimulation_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for CinemachineCameraOffset. Like the others, it relies only on
        /// UnityEngine.Object and needs no other type in scope.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void CinemachineCameraOffset_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for CinemachineCameraOffset.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void CinemachineCameraOffset_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Inequality stub for CinemachineCameraOffset.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void CinemachineCameraOffset_op_Inequality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA != rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            result1.Invoke(null);
        }

        /// <summary>
        /// Bool-conversion stub for CinemachineRecomposer. A null operand gives false here too.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void CinemachineRecomposer_op_Implicit()
        {
            var operation1 = default(UnityEngine.Object);
            System.Boolean result1 = operation1 == true;
            var invoker1 = new StaticFunctionInvoker<UnityEngine.Object, System.Boolean>(null);
            invoker1.Invoke(null, operation1);
            invoker1.Invoke(null);
        }

        /// <summary>
        /// Equality stub for CinemachineRecomposer, the last member of this part of the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void CinemachineRecomposer_op_Equality()
        {
            var leftA = default(UnityEngine.Object);
            var rightA = default(UnityEngine.Object);
            _ = leftA == rightA;
            var result1 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, System.Boolean>(null);
            result1.Invoke(null, leftA, rightA);
            // Calling the invoker with the target alone covers the second call form for this
            // closed type, just as in every equality and inequality stub above.
            result1.Invoke(null);
        }
    }
}
