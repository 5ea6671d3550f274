/*
 * Holds parameterless static stubs, each marked Preserve so that Unity's code stripping keeps it,
 * which reference UnityEngine.Object's bool conversion and its == and != operators, along with
 * closed StaticFunctionInvoker types that match those operators. Each stub has one of three
 * shapes. It declares null Object locals, applies the operator once and discards the result,
 * builds an invoker with a null constructor argument, and calls Invoke once with the operands and
 * once with only the target. The type in a method's name doesn't change its code: the operands are
 * always declared as UnityEngine.Object, so every stub binds the same base operator. The stubs
 * share no state and need no call order.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using Unity.VisualScripting;
using Unity.VisualScripting.FullSerializer;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Binds UnityEngine.Object's != rather than anything on Material, because both operands
        /// are declared as UnityEngine.Object. With both null, Unity's operator treats them as
        /// equal, so the test is false and the empty branch discards it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Material_op_Inequality()
        {
            // Null locals give the operator typed operands without creating any native object.
            // Only the references that the compiler emits for the operator and invoker matter, not
            // these values.
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // Writing the operator in source makes the compiled body call it directly, so the
            // operator is kept as long as this Preserve-marked method is kept.
            if (o0 != o1) { }
            // Naming the closed generic type here puts that exact instantiation into the compiled
            // build. The three type arguments are the operator's two operand types followed by its
            // bool result.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // Null is passed as the target because the operator is static, followed by the two
            // operands in the operator's parameter order.
            invoker.Invoke(null, o0, o1);
            // A second call with only the target, so that this call shape is referenced on the
            // same instantiation as well.
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion shape: in Unity, a null or destroyed Object converts to false, so (bool)o0
        /// here yields false and is thrown away through the discard.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionPortal_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            // The cast syntax still resolves to UnityEngine.Object's implicit bool operator, which
            // is the member this stub references.
            _ = (bool)o0;
            // The conversion has one operand and a bool result, so this invoker takes two type
            // arguments instead of the three used by the comparison stubs.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Target first, then the single operand, which matches the two-type-argument invoker
            // built just above.
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality shape: UnityEngine.Object's == treats two null operands as equal, so the
        /// discarded test is true. The invoker mirrors the operator with two Object arguments and a
        /// bool result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionPortal_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // The empty if exists only so that the == call is emitted; nothing depends on its
            // outcome.
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub under the OcclusionPortal name. It emits the same != on
        /// UnityEngine.Object as the Material stub, so the two produce identical references.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionPortal_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Conversion stub for OcclusionArea. The local is typed UnityEngine.Object, so no
        /// OcclusionArea member is touched.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub under the OcclusionArea name. It references the base == with two null
        /// operands, which evaluates to true and is discarded.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality stub under the OcclusionArea name. Here null != null evaluates to false and
        /// is dropped.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_OcclusionArea_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Flare conversion stub: the null operand converts to false under Unity's bool operator,
        /// and the one-operand invoker follows.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The one-operand call pairs with the target-only call on the next line; the invoker
            // and both results go unused.
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality stub for the Flare name, built from the same three steps of operator, invoker
        /// and two Invoke calls as the OcclusionPortal version.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Flare inequality stub. With both operands null the comparison is false, and the two
        /// Invoke calls reference the three-argument shape and the target-only shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Flare_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LensFlare conversion stub. It matches the Flare one line for line, since the operand
        /// type is again UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LensFlare equality stub: null == null under Unity's comparison gives true, which the
        /// empty branch ignores.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LensFlare inequality stub. It keeps the != operator and the
        /// StaticFunctionInvoker&lt;Object, Object, bool&gt; instantiation in the build.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LensFlare_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Light conversion stub. The discard keeps the cast as a statement so the operator call is
        /// still compiled.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Light equality stub. The two locals are separate variables, so the operator receives two
        /// distinct operands even though both hold null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // Operator first, invoker second; the order has no effect because no step reads
            // another's result.
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Light inequality stub, with the same base != and invoker instantiation as the other
        /// inequality stubs in this part of the class.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Light_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Skybox conversion stub. The bool result of the cast is discarded, and the invoker's
        /// second type argument records that bool return.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Skybox equality stub: two null Object operands, a true result that is thrown away, then
        /// the two-operand and target-only Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Skybox inequality stub. Its body is identical to the Light version, since only the
        /// method name differs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Skybox_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshFilter conversion stub, which references the base Object bool operator under this
        /// name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshFilter equality stub, which references the base == together with the two-operand
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshFilter inequality stub: null != null is false here, and the result is unused.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshFilter_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeProxyVolume conversion stub. It is the same one-operand shape, with a false
        /// result for the null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeProxyVolume equality stub, with a true result for two nulls, discarded by the
        /// empty if.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeProxyVolume inequality stub, which references != and the three-type-argument
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeProxyVolume_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SkinnedMeshRenderer conversion stub. No renderer type appears in the body, only
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            // The constructor gets null and the invoker is then called twice; this stub does
            // nothing else with it.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SkinnedMeshRenderer equality stub, which references the base == with two null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SkinnedMeshRenderer inequality stub, which references the base != with two null
        /// operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SkinnedMeshRenderer_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshRenderer conversion stub, with the same conversion, invoker type and two Invoke
        /// calls as the SkinnedMeshRenderer one.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshRenderer equality stub: two null operands compare as equal and the result is
        /// discarded.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// MeshRenderer inequality stub, which yields false for the two null operands and keeps
        /// nothing.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_MeshRenderer_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeGroup conversion stub, which references the bool operator and the
        /// two-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeGroup equality stub, which references == and the three-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LightProbeGroup inequality stub, which references != with the same invoker instantiation
        /// as its equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LightProbeGroup_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LODGroup conversion stub. Its null operand converts to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LODGroup equality stub. Its null operands compare as equal.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// LODGroup inequality stub. Its null operands are not unequal, so the test is false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_LODGroup_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture conversion stub, which begins the texture group. Every stub in that group still
        /// uses UnityEngine.Object operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture equality stub, with the same operator and invoker references as the component
        /// stubs above it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture inequality stub: the comparison result is unused, and only the emitted
        /// references matter.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2D conversion stub, whose body matches the Texture one because the operand type
        /// does not follow the name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2D equality stub, which references the base == and the two-operand Invoke.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2D inequality stub, which references the base != and the target-only Invoke.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2D_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Cubemap conversion stub, with one null operand, a false result and the two-type-argument
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Cubemap equality stub, with two null operands, a true result and the three-type-argument
        /// invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Cubemap inequality stub, with two null operands and a false result, discarded.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Cubemap_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture3D conversion stub, which keeps the bool operator referenced under this name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture3D equality stub, which keeps == referenced under this name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture3D inequality stub, which keeps != referenced under this name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture3D_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2DArray conversion stub. The cast result goes to the discard and the invoker is
        /// called twice.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2DArray equality stub. The empty if consumes the == result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Texture2DArray inequality stub. The empty if consumes the != result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Texture2DArray_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// CubemapArray conversion stub, with the same one-operand shape as every other conversion
        /// stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// CubemapArray equality stub, with the same two-operand shape as every other equality stub
        /// here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// CubemapArray inequality stub, with the same two-operand shape as every other inequality
        /// stub here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CubemapArray_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SparseTexture conversion stub, the first in the last set of three, using the same Object
        /// operand and bool invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Implicit()
        {
            UnityEngine.Object o0 = null;
            _ = (bool)o0;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SparseTexture equality stub: null == null is true, and the invoker calls follow as in
        /// the stubs above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Equality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            if (o0 == o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }

        /// <summary>
        /// SparseTexture inequality stub, the last member in this part of the class, which
        /// references != and its three-type-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SparseTexture_op_Inequality()
        {
            UnityEngine.Object o0 = null;
            UnityEngine.Object o1 = null;
            // As in every stub, the empty branch only makes the operator call appear in the
            // compiled body.
            if (o0 != o1) { }
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, o0, o1);
            invoker.Invoke(null);
        }
    }
}
