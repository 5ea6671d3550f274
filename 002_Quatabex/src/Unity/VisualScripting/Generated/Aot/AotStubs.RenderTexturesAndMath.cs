/*
 * Keeps a set of Unity operator methods, and the StaticFunctionInvoker generic instantiations that
 * match them, present in a build by naming each one inside a static method marked [Preserve],
 * which Unity's code stripping leaves in place. Most methods follow one pattern: they build
 * default or null operands, apply the operator once and throw the result away, then construct a
 * StaticFunctionInvoker whose type arguments list the operand types followed by the result type,
 * and call Invoke twice. The methods share no state and need no call order. Because every operand
 * is null or default, the operators' results carry no meaning here; only the compiled references
 * to the operators and invoker types matter.
 */
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Covers the implicit bool conversion. The RenderTexture in the name labels the stub, but
        /// the code only touches UnityEngine.Object, so the conversion and the invoker type it
        /// references are those of the base type. [Preserve] keeps this method itself from being
        /// stripped even though nothing in this file calls it.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RenderTexture_op_Implicit()
        {
            // A null operand is enough, since only the reference to the conversion matters;
            // converting a null UnityEngine.Object yields false.
            UnityEngine.Object operand = null;
            // Assigning to the discard still compiles a real call to the conversion operator, and
            // that call is what ties the operator into the build.
            _ = (bool)operand;
            // Type arguments read parameters first and result last: one UnityEngine.Object in,
            // bool out, matching the conversion. Every stub in this file passes null to the
            // constructor.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The first call passes the target and then the operands. The next line passes only
            // the target, so Invoke is compiled for this instantiation in both calling shapes.
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality on two null UnityEngine.Object references, which compare equal (null == null is
        /// true). The invoker takes two Object parameters and returns bool.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RenderTexture_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Mirrors the equality stub and builds the same &lt;Object, Object, bool&gt; invoker type.
        /// Only the operator it references differs.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RenderTexture_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Repeats the RenderTexture conversion stub line for line. Both stubs name the same
        /// UnityEngine.Object conversion and the same invoker type, so that conversion and invoker
        /// type stay referenced as long as either stub remains.
        /// </summary>
        [Preserve]
        public static void UnityEngine_CustomRenderTexture_op_Implicit()
        {
            UnityEngine.Object operand = null;
            _ = (bool)operand;
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Same as the RenderTexture equality stub: two null Objects, a &lt;Object, Object,
        /// bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_CustomRenderTexture_op_Equality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Same as the RenderTexture inequality stub; the operator compares two nulls and gives
        /// false.
        /// </summary>
        [Preserve]
        public static void UnityEngine_CustomRenderTexture_op_Inequality()
        {
            UnityEngine.Object left = null;
            UnityEngine.Object right = null;
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Color is a struct, so default(Color) gives zero in all four channels instead of null.
        /// Addition works per channel: (0.25, 0.5, 0, 1) + (0.5, 0.25, 0, 0) gives (0.75, 0.75, 0,
        /// 1). The invoker type is &lt;Color, Color, Color&gt;.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Addition()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left + right;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Per-channel subtraction: (0.75, 0.75, 0, 1) − (0.5, 0.25, 0, 0) gives (0.25, 0.5, 0, 1).
        /// Two defaults give all zeros.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Subtraction()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left - right;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Color times Color multiplies channel by channel, alpha included: (1, 0.5, 1, 1) * (0.5,
        /// 0.5, 0, 1) gives (0.5, 0.25, 0, 1).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Multiply()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The _0 suffix separates this overload, Color times float, from the Color times Color
        /// stub above. Every channel is scaled: (1, 0.5, 0, 1) * 2 gives (2, 1, 0, 2), with alpha
        /// scaled too.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Multiply_0()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            float right = 0f;
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Color, float, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Color, float, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Scalar first, Color second. Parameter order is part of the generic type, so &lt;float,
        /// Color, Color&gt; is a different instantiation from &lt;Color, float, Color&gt; and gets
        /// its own stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Multiply_1()
        {
            float left = 0f;
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left * right;
            StaticFunctionInvoker<float, UnityEngine.Color, UnityEngine.Color> invoker = new StaticFunctionInvoker<float, UnityEngine.Color, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Divides each channel by the float. With a zero color and a 0f divisor each channel works
        /// out to 0/0, which is NaN in float arithmetic; the value is discarded, so it has no
        /// effect. The invoker type is the same &lt;Color, float, Color&gt; as in the
        /// Color-by-float multiply stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Division()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            float right = 0f;
            _ = left / right;
            StaticFunctionInvoker<UnityEngine.Color, float, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Color, float, UnityEngine.Color>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Compares two zero colors; the result is discarded. The bool result type makes the
        /// invoker &lt;Color, Color, bool&gt;.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Equality()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, bool> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the Color equality stub, with the same &lt;Color, Color,
        /// bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Inequality()
        {
            UnityEngine.Color left = default(UnityEngine.Color);
            UnityEngine.Color right = default(UnityEngine.Color);
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, bool> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Color, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Converts Color to Vector4, with r, g, b, a becoming x, y, z, w: (1, 0.5, 0, 1) becomes
        /// (1, 0.5, 0, 1).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Implicit()
        {
            UnityEngine.Color operand = default(UnityEngine.Color);
            _ = (UnityEngine.Vector4)operand;
            StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Color, UnityEngine.Vector4>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The reverse conversion, Vector4 to Color. The direction flips the invoker to
        /// &lt;Vector4, Color&gt;, a separate instantiation from the one in the previous stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Color_op_Implicit_0()
        {
            UnityEngine.Vector4 operand = default(UnityEngine.Vector4);
            _ = (UnityEngine.Color)operand;
            StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Color> invoker = new StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Color>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// default(Matrix4x4) has all sixteen entries zero, not the identity, so this product is
        /// the zero matrix. The invoker takes two matrices and returns a matrix.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Matrix4x4_op_Multiply()
        {
            UnityEngine.Matrix4x4 left = default(UnityEngine.Matrix4x4);
            UnityEngine.Matrix4x4 right = default(UnityEngine.Matrix4x4);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, UnityEngine.Matrix4x4> invoker = new StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, UnityEngine.Matrix4x4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Matrix times Vector4 transforms the vector and returns a Vector4, so the result type
        /// differs from the right operand only by position: &lt;Matrix4x4, Vector4, Vector4&gt;.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Matrix4x4_op_Multiply_0()
        {
            UnityEngine.Matrix4x4 left = default(UnityEngine.Matrix4x4);
            UnityEngine.Vector4 right = default(UnityEngine.Vector4);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Vector4, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Vector4, UnityEngine.Vector4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Matrix equality on two zero matrices, with a &lt;Matrix4x4, Matrix4x4, bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Matrix4x4_op_Equality()
        {
            UnityEngine.Matrix4x4 left = default(UnityEngine.Matrix4x4);
            UnityEngine.Matrix4x4 right = default(UnityEngine.Matrix4x4);
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, bool> invoker = new StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the matrix equality stub, with the same invoker type.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Matrix4x4_op_Inequality()
        {
            UnityEngine.Matrix4x4 left = default(UnityEngine.Matrix4x4);
            UnityEngine.Matrix4x4 right = default(UnityEngine.Matrix4x4);
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, bool> invoker = new StaticFunctionInvoker<UnityEngine.Matrix4x4, UnityEngine.Matrix4x4, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Adds component by component: (1, 2, 3) + (4, 5, 6) gives (5, 7, 9).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Addition()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left + right;
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// (5, 7, 9) − (4, 5, 6) gives (1, 2, 3). The invoker type matches the addition stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Subtraction()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left - right;
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// A one-parameter invoker, Vector3 in and Vector3 out. Negation flips every sign, so (1,
        /// −2, 3) maps to (−1, 2, −3).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_UnaryNegation()
        {
            UnityEngine.Vector3 operand = default(UnityEngine.Vector3);
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Vector3 times float scales each component: (1, 2, 3) * 2 gives (2, 4, 6).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Multiply()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            float right = 0f;
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Vector3, float, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, float, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Scalar-first multiply. Its &lt;float, Vector3, Vector3&gt; instantiation differs from
        /// the vector-first one, so it needs its own stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Multiply_0()
        {
            float left = 0f;
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left * right;
            StaticFunctionInvoker<float, UnityEngine.Vector3, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<float, UnityEngine.Vector3, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Divides each component by the float: (2, 4, 6) / 2 gives (1, 2, 3). It shares the
        /// &lt;Vector3, float, Vector3&gt; invoker type with the vector-first multiply.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Division()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            float right = 0f;
            _ = left / right;
            StaticFunctionInvoker<UnityEngine.Vector3, float, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, float, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality on two zero vectors, with a &lt;Vector3, Vector3, bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Equality()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, bool> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the Vector3 equality stub, with the same invoker type.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector3_op_Inequality()
        {
            UnityEngine.Vector3 left = default(UnityEngine.Vector3);
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, bool> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector3, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Quaternion times quaternion combines two rotations into one quaternion. The order of the
        /// operands matters for the rotation, though here both are default.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Quaternion_op_Multiply()
        {
            UnityEngine.Quaternion left = default(UnityEngine.Quaternion);
            UnityEngine.Quaternion right = default(UnityEngine.Quaternion);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, UnityEngine.Quaternion> invoker = new StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, UnityEngine.Quaternion>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Quaternion times Vector3 rotates the vector and returns a Vector3. That makes the result
        /// type &lt;Quaternion, Vector3, Vector3&gt;, not a quaternion.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Quaternion_op_Multiply_0()
        {
            UnityEngine.Quaternion left = default(UnityEngine.Quaternion);
            UnityEngine.Vector3 right = default(UnityEngine.Vector3);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Vector3, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Vector3, UnityEngine.Vector3>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality on two default quaternions, with a bool-returning invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Quaternion_op_Equality()
        {
            UnityEngine.Quaternion left = default(UnityEngine.Quaternion);
            UnityEngine.Quaternion right = default(UnityEngine.Quaternion);
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, bool> invoker = new StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the quaternion equality stub, with the same invoker type.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Quaternion_op_Inequality()
        {
            UnityEngine.Quaternion left = default(UnityEngine.Quaternion);
            UnityEngine.Quaternion right = default(UnityEngine.Quaternion);
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, bool> invoker = new StaticFunctionInvoker<UnityEngine.Quaternion, UnityEngine.Quaternion, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// (1, 2) + (3, 4) gives (4, 6). The invoker type is &lt;Vector2, Vector2, Vector2&gt;.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Addition()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left + right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// (4, 6) − (3, 4) gives (1, 2).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Subtraction()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left - right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Vector2 times Vector2 multiplies component by component: (2, 3) * (4, 5) gives (8, 15).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Multiply()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Component-wise division: (8, 15) / (4, 5) gives (2, 3). This is the unsuffixed Division;
        /// the scalar divisor overload below takes the _0 suffix.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Division()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left / right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// One-parameter invoker for negation: (1, −2) maps to (−1, 2).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_UnaryNegation()
        {
            UnityEngine.Vector2 operand = default(UnityEngine.Vector2);
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Vector2 times float: (1, 2) * 3 gives (3, 6). The _0 suffix keeps it apart from the
        /// Vector2-by-Vector2 stub.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Multiply_0()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            float right = 0f;
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Vector2, float, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, float, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Scalar-first form, with its own &lt;float, Vector2, Vector2&gt; instantiation.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Multiply_1()
        {
            float left = 0f;
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left * right;
            StaticFunctionInvoker<float, UnityEngine.Vector2, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<float, UnityEngine.Vector2, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Vector2 divided by a float: (3, 6) / 3 gives (1, 2). The invoker type is the same as the
        /// vector-first multiply.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Division_0()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            float right = 0f;
            _ = left / right;
            StaticFunctionInvoker<UnityEngine.Vector2, float, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, float, UnityEngine.Vector2>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Equality on two zero Vector2 values, with a &lt;Vector2, Vector2, bool&gt; invoker.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Equality()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left == right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, bool> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Inequality counterpart of the Vector2 equality stub, with the same invoker type.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Inequality()
        {
            UnityEngine.Vector2 left = default(UnityEngine.Vector2);
            UnityEngine.Vector2 right = default(UnityEngine.Vector2);
            _ = left != right;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, bool> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector2, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The operand here is a Vector3, not a Vector2. The conversion drops z, so (1, 2, 3)
        /// becomes (1, 2).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Implicit()
        {
            UnityEngine.Vector3 operand = default(UnityEngine.Vector3);
            _ = (UnityEngine.Vector2)operand;
            StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector2> invoker = new StaticFunctionInvoker<UnityEngine.Vector3, UnityEngine.Vector2>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// The opposite direction, Vector2 to Vector3, sets z to 0: (1, 2) becomes (1, 2, 0). Its
        /// invoker type &lt;Vector2, Vector3&gt; mirrors the previous stub's.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector2_op_Implicit_0()
        {
            UnityEngine.Vector2 operand = default(UnityEngine.Vector2);
            _ = (UnityEngine.Vector3)operand;
            StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector3> invoker = new StaticFunctionInvoker<UnityEngine.Vector2, UnityEngine.Vector3>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Adds four components: (1, 2, 3, 4) + (1, 1, 1, 1) gives (2, 3, 4, 5).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Addition()
        {
            UnityEngine.Vector4 left = default(UnityEngine.Vector4);
            UnityEngine.Vector4 right = default(UnityEngine.Vector4);
            _ = left + right;
            StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4, UnityEngine.Vector4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// (2, 3, 4, 5) − (1, 1, 1, 1) gives (1, 2, 3, 4).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Subtraction()
        {
            UnityEngine.Vector4 left = default(UnityEngine.Vector4);
            UnityEngine.Vector4 right = default(UnityEngine.Vector4);
            _ = left - right;
            StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4, UnityEngine.Vector4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// One-parameter invoker: negating (1, 2, 3, 4) gives (−1, −2, −3, −4).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_UnaryNegation()
        {
            UnityEngine.Vector4 operand = default(UnityEngine.Vector4);
            StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Vector4, UnityEngine.Vector4>(null);
            invoker.Invoke(null, operand);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Scales all four components: (1, 2, 3, 4) * 0.5 gives (0.5, 1, 1.5, 2).
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Multiply()
        {
            UnityEngine.Vector4 left = default(UnityEngine.Vector4);
            float right = 0f;
            _ = left * right;
            StaticFunctionInvoker<UnityEngine.Vector4, float, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<UnityEngine.Vector4, float, UnityEngine.Vector4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }

        /// <summary>
        /// Scalar-first multiply, with its own &lt;float, Vector4, Vector4&gt; instantiation
        /// separate from the vector-first one.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Multiply_0()
        {
            float left = 0f;
            UnityEngine.Vector4 right = default(UnityEngine.Vector4);
            _ = left * right;
            StaticFunctionInvoker<float, UnityEngine.Vector4, UnityEngine.Vector4> invoker = new StaticFunctionInvoker<float, UnityEngine.Vector4, UnityEngine.Vector4>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
    }
}
