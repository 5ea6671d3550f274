/*
 * Gives compiled code a concrete reference to three operators of UnityEngine.Object: the implicit
 * bool conversion, == and !=. Each public static method is marked with Preserve, so the linker
 * keeps it even though nothing shown calls it. Each body uses one operator twice: once as a plain
 * C# expression, and once through a StaticFunctionInvoker whose type arguments copy that
 * operator's operand and result types. The locals hold default values and every result is
 * discarded, so what matters is which code the methods reference, not what they return. The
 * methods share no state and need no call order.
 */
using System;
using UnityEngine;
using Unity.VisualScripting;


namespace Unity.VisualScripting.Generated.Aot
{
public partial class AotStubs
{




    /// <summary>
    /// The locals are declared as UnityEngine.Object, so the != below binds to UnityEngine.Object's
    /// own operator and not to anything on another type; the method name does not affect which
    /// operator is referenced.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineRecomposer_op_Inequality()
    {
        // Both locals start as null, the default for a reference type; only their static type
        // matters, because it decides which operator overload the expressions bind to.
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // The null-forgiving ! only silences nullable-analysis warnings and adds no runtime check,
        // so this is a plain inequality call whose result the discard drops.
        _ = (a! != b);

        // The type arguments (Object, Object, Boolean) mirror the operator: two UnityEngine.Object
        // operands and a bool result. Changing any one of them would reference a different generic
        // instantiation from the one that matches this operator.
        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        // null fills the target slot because the operator is static, and a and b fill the two
        // operand slots.
        aot.Invoke(null, a, b);        
        // A second Invoke call passes only the target and no operands, so this call shape is
        // referenced alongside the one above.
        aot.Invoke(null);
    }


    /// <summary>
    /// The cast written as (Boolean) invokes UnityEngine.Object's implicit bool conversion, which
    /// is why this stub pairs with a one-operand invoker.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTouchInputMapper_op_Implicit()
    {
        UnityEngine.Object a = default;

        // Worked case: a is null, so the conversion yields false; UnityEngine.Object converts to
        // true only for an object that exists and has not been destroyed.
        _ = (Boolean)a;

        // Only two type arguments here, one UnityEngine.Object operand and a Boolean result, which
        // matches the conversion's signature.
        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality has the same shape as inequality. Swapping == for != would reference the other
    /// operator while the invoker type stays the same, because both operators share one signature.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTouchInputMapper_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // Worked case: both operands are null, and UnityEngine.Object's == treats two nulls as
        // equal, so this evaluates to true before the discard.
        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub. Its invoker instantiation is identical to the equality stub's, so the
    /// choice of operator is carried only by the expression inside.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTouchInputMapper_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // With both sides null, != evaluates to false.
        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Same body as the other conversion stubs. The name is the only difference, and the name has
    /// no part in which operator is bound.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineShot_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        // default here is whatever the constructor's parameter type defaults to; this method
        // supplies no other input.
        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub. The operands are still typed as UnityEngine.Object, not as the type in the
    /// method name.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineShot_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // The two nulls compare equal here, as in every equality stub in this file.
        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub; its body matches the first one.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineShot_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        // This is the same three-argument instantiation the other binary stubs build.
        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub. As everywhere here, the operand type is UnityEngine.Object, so overload
    /// resolution ignores the name.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTrack_op_Implicit()
    {
        UnityEngine.Object a = default;

        // A null operand converts to false.
        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTrack_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // Both operands are default, so the overloaded == sees null on both sides and yields true.
        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void CinemachineTrack_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        // The first call passes the null target for the static method plus both operands; the
        // second passes the target alone.
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// From here on, the method names carry a Cinemachine_ prefix. The bodies keep the same
    /// three-part pattern: default locals, direct operator use, then the invoker calls.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_Cinemachine3rdPersonAim_op_Implicit()
    {
        UnityEngine.Object a = default;

        // The expression reaches the same implicit bool operator as the unprefixed conversion
        // stubs.
        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub, still bound to UnityEngine.Object's ==.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_Cinemachine3rdPersonAim_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_Cinemachine3rdPersonAim_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // With both sides null, this is false.
        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBlendListCamera_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        // A two-argument invoker, matching the one-operand conversion.
        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBlendListCamera_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBlendListCamera_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBrain_op_Implicit()
    {
        UnityEngine.Object a = default;

        // Converting null gives false.
        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBrain_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // Two nulls compare equal, so the result is true.
        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineBrain_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineClearShot_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineClearShot_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        // The invoker's type arguments match == on two UnityEngine.Object operands.
        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineClearShot_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineCollider_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineCollider_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineCollider_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        // The ! still only affects nullable analysis; at run time this is the overloaded != on two
        // nulls, which gives false.
        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub. The digit in the name does not change the operand type, which is still
    /// UnityEngine.Object.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner2D_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner2D_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineConfiner2D_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineDollyCart_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineDollyCart_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineDollyCart_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineExternalCamera_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineExternalCamera_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineExternalCamera_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFollowZoom_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFollowZoom_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFollowZoom_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFreeLook_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFreeLook_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineFreeLook_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineMixingCamera_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineMixingCamera_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineMixingCamera_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePath_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePath_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePath_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePipeline_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePipeline_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePipeline_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePixelPerfect_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePixelPerfect_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Inequality stub.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachinePixelPerfect_op_Inequality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! != b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Conversion stub. It pairs with the equality stub below, and no inequality stub follows it in
    /// this file.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineSmoothPath_op_Implicit()
    {
        UnityEngine.Object a = default;

        _ = (Boolean)a;

        StaticFunctionInvoker<UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a);        
        aot.Invoke(null);
    }


    /// <summary>
    /// Equality stub, the last method here. Its body matches every other equality stub: two null
    /// operands, a discarded true result, and the same invoker instantiation.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    public static void Cinemachine_CinemachineSmoothPath_op_Equality()
    {
        UnityEngine.Object a = default;
        UnityEngine.Object b = default;

        _ = (a! == b);

        StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, Boolean> aot = new(default);
        aot.Invoke(null, a, b);        
        aot.Invoke(null);
    }


}
}
