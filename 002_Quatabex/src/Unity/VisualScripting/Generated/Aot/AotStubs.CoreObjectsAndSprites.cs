namespace Unity.VisualScripting.Generated.Aot
{
    using System;
    using UnityEngine;
    using UnityEngine.Scripting;

    public partial class AotStubs
    {
        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Division()
        {
            // Both operands are default, so a is all zeros and b is 0f. The body never runs, but
            // if it did, each component would be 0f / 0f, which is NaN in C# rather than an
            // exception.
            Vector4 a = default;
            float  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a / b;
            // The last type argument is the result and the ones before it are the operands: a
            // Vector4 divided by a float gives a Vector4. Only these type arguments matter for
            // compilation, so the constructor gets default.
            var invoker = new StaticFunctionInvoker<Vector4, float, Vector4>(default);
            // Both Invoke forms are named, the one with operands and the one with none, so each is
            // compiled for these type arguments. The default arguments are placeholders, since
            // nothing here executes.
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Equality()
        {
            // Vector4 equality is approximate. It tests whether the squared length of a - b is
            // below 1e-5 squared. For example, (0,0,0,0) and (0.000001,0,0,0) give a squared
            // length of 1e-12, which is below 1e-10, so they compare equal.
            Vector4 a = default;
            Vector4  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<Vector4, Vector4, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Inequality()
        {
            // Inequality is the negation of that approximate equality, so != is false for vectors
            // closer than the 1e-5 tolerance.
            Vector4 a = default;
            Vector4  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<Vector4, Vector4, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Implicit()
        {
            // Converting Vector3 to Vector4 fills w with 0, so (1, 2, 3) becomes (1, 2, 3, 0).
            Vector3 a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (Vector4)a;
            // The source type comes first and the result type second, matching the direction of
            // the cast above.
            var invoker = new StaticFunctionInvoker<Vector3, Vector4>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Implicit_0()
        {
            // Converting Vector4 to Vector3 drops w, so (1, 2, 3, 4) becomes (1, 2, 3). Converting
            // back gives w = 0, not 4. The _0 and _1 suffixes only separate methods that share an
            // operator name; the type arguments carry the actual difference.
            Vector4 a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (Vector3)a;
            var invoker = new StaticFunctionInvoker<Vector4, Vector3>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Vector4_op_Implicit_1()
        {
            // Converting Vector2 to Vector4 fills z and w with 0, so (1, 2) becomes (1, 2, 0, 0).
            Vector2 a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (Vector4)a;
            var invoker = new StaticFunctionInvoker<Vector2, Vector4>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Behaviour_op_Implicit()
        {
            // Behaviour declares no bool conversion of its own. The one it exposes is declared on
            // UnityEngine.Object, so the operand and invoker are typed as UnityEngine.Object
            // rather than Behaviour.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            // The type arguments must match the declared operator signature exactly. A
            // Behaviour-typed instantiation would be a separate generic version, distinct from
            // this UnityEngine.Object one.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Behaviour_op_Equality()
        {
            // The operator is declared on UnityEngine.Object, so both operands are typed that way.
            // Comparing a Behaviour with a Transform resolves to this same operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Behaviour_op_Inequality()
        {
            // Behaviour inequality is also inherited from UnityEngine.Object and has the same
            // signature as the equality above.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Component_op_Implicit()
        {
            // Component takes its bool conversion from UnityEngine.Object, so the operand is typed
            // as the base class.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Component_op_Equality()
        {
            // Component equality is the UnityEngine.Object operator, so both operands are typed as
            // the base class.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Component_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_GameObject_op_Implicit()
        {
            // GameObject takes its bool conversion from UnityEngine.Object, so a destroyed
            // GameObject converts to false.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_GameObject_op_Equality()
        {
            // GameObject equality uses the UnityEngine.Object operator, so a destroyed GameObject
            // equals null.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_GameObject_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_LayerMask_op_Implicit()
        {
            // Converting LayerMask to int yields the raw bit field. A mask selecting only layers 0
            // and 3 converts to 9, which is 1 + 8.
            LayerMask a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (int)a;
            var invoker = new StaticFunctionInvoker<LayerMask, int>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_LayerMask_op_Implicit_0()
        {
            // Converting int to LayerMask takes the bits as they are. For example, 8 selects only
            // layer 3, and -1, with all 32 bits set, selects every layer.
            int a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (LayerMask)a;
            var invoker = new StaticFunctionInvoker<int, LayerMask>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_MonoBehaviour_op_Implicit()
        {
            // MonoBehaviour inherits the bool conversion through Behaviour from
            // UnityEngine.Object, so the operand is typed as the base class.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_MonoBehaviour_op_Equality()
        {
            // MonoBehaviour equality resolves to the operator on UnityEngine.Object, not one on
            // MonoBehaviour.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_MonoBehaviour_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ScriptableObject_op_Implicit()
        {
            // ScriptableObject inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ScriptableObject_op_Equality()
        {
            // ScriptableObject equality is the UnityEngine.Object operator, so both operands are
            // typed as the base class.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ScriptableObject_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TextAsset_op_Implicit()
        {
            // TextAsset inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TextAsset_op_Equality()
        {
            // TextAsset equality is the UnityEngine.Object operator, so both operands are typed as
            // the base class.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_TextAsset_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Object_op_Implicit()
        {
            // Converting a UnityEngine.Object to bool gives false both for null and for an object
            // whose native side has been destroyed. It is a different test from a plain reference
            // null check.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            // Every bool-conversion stub for a UnityEngine.Object subclass in this class uses
            // these same two type arguments.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Object_op_Equality()
        {
            // UnityEngine.Object overloads ==, so a destroyed object compares equal to null even
            // though its reference is not null. Here a and b are both null references.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            // The equality stubs for Behaviour, Component, GameObject and the other subclasses all
            // repeat this same instantiation under their own type's name.
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Object_op_Inequality()
        {
            // != is the negation of the overloaded equality, so it treats destroyed objects the
            // same way that equality does.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ComputeShader_op_Implicit()
        {
            // ComputeShader inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ComputeShader_op_Equality()
        {
            // ComputeShader equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ComputeShader_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ShaderVariantCollection_op_Implicit()
        {
            // ShaderVariantCollection inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ShaderVariantCollection_op_Equality()
        {
            // ShaderVariantCollection equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_ShaderVariantCollection_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RectTransform_op_Implicit()
        {
            // RectTransform derives from Transform, and its bool conversion still comes from
            // UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RectTransform_op_Equality()
        {
            // RectTransform equality resolves to the UnityEngine.Object operator, the same one
            // Transform uses.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_RectTransform_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Transform_op_Implicit()
        {
            // Transform inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Transform_op_Equality()
        {
            // Transform equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Transform_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SpriteRenderer_op_Implicit()
        {
            // SpriteRenderer inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SpriteRenderer_op_Equality()
        {
            // SpriteRenderer equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SpriteRenderer_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Sprite_op_Implicit()
        {
            // Sprite inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Sprite_op_Equality()
        {
            // Sprite equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Sprite_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_Light2DBase_op_Implicit()
        {
            // Light2DBase inherits its bool conversion from UnityEngine.Object, so the operand is
            // typed as the base class.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_Light2DBase_op_Equality()
        {
            // Light2DBase equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_Light2DBase_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_SpriteAtlas_op_Implicit()
        {
            // SpriteAtlas inherits its bool conversion from UnityEngine.Object.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_SpriteAtlas_op_Equality()
        {
            // SpriteAtlas equality resolves to the UnityEngine.Object operator.
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_U2D_SpriteAtlas_op_Inequality()
        {
            UnityEngine.Object a = default;
            UnityEngine.Object  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SceneManagement_Scene_op_Equality()
        {
            // Scene is a struct, so default gives a zero-initialized value, never null. Equality
            // is defined on Scene itself, so the invoker is typed on Scene rather than on
            // UnityEngine.Object.
            UnityEngine.SceneManagement.Scene a = default;
            UnityEngine.SceneManagement.Scene  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a == b;
            var invoker = new StaticFunctionInvoker<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_SceneManagement_Scene_op_Inequality()
        {
            // Scene inequality is the negation of Scene equality, so it uses the same type
            // arguments.
            UnityEngine.SceneManagement.Scene a = default;
            UnityEngine.SceneManagement.Scene  b = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = a != b;
            var invoker = new StaticFunctionInvoker<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene, bool>(default);
            invoker.Invoke(default, a, b);
            invoker.Invoke(default);
        }

        /// <summary>
        /// Stub so the code compiles, but it shouldn't be called.
        /// </summary>
        [Preserve]
        public static void UnityEngine_Networking_PlayerConnection_PlayerConnection_op_Implicit()
        {
            // PlayerConnection derives from UnityEngine.Object, so its bool conversion is again
            // the one declared there, with the same invoker types as the other subclasses.
            UnityEngine.Object a = default;

            // Resolve the following invokers to exercise the necessary AOT versions:
            _ = (bool)a;
            var invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, a);
            invoker.Invoke(default);
        }
    }
}
