/*
 * Keeps a set of operator calls and matching StaticFunctionInvoker instantiations present in the
 * build. Each public static method carries Unity's Preserve attribute, applies one
 * UnityEngine.Object or RaycastHit2D operator to a null or default value, discards the result,
 * then builds an invoker closed over that operator's parameter and return types and calls Invoke
 * with a full and a shortened argument list. The methods share no state and need no call order,
 * and nothing in them reads the computed results. What they contribute is the concrete operator
 * calls and closed generic types they reference, which an ahead-of-time compiler and Unity's code
 * stripping can then see.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve tells Unity's managed code stripping to keep this method, and with it the
        /// operator and invoker members its body refers to. Without the attribute, an otherwise
        /// unreferenced stub could be stripped and take those references with it.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider_op_Equality()
        {
            // The locals are typed as UnityEngine.Object rather than BoxCollider because the
            // equality operator is declared on UnityEngine.Object and collider types inherit it,
            // so the stub binds directly to that inherited operator.
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // With both operands null, Unity's overloaded == returns true. The value is discarded,
            // because the line exists only so the operator call is compiled in.
            var result = left == right;
            // The type arguments follow the operator's signature: the two Object parameters first
            // and the bool return last. The constructor receives null; what matters here is that
            // the closed type StaticFunctionInvoker<Object, Object, bool> appears in code.
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            // Calling Invoke with the full argument list references that member on the closed
            // invoker type, so code for these exact type arguments is produced ahead of time.
            invoker.Invoke(null, left, right);
            // The second call passes only the leading null, so Invoke is also referenced through
            // its shorter argument list for the same closed type.
            invoker.Invoke(null);
        }
        /// <summary>
        /// This mirrors the equality stub with !=. Inequality needs its own stub because
        /// UnityEngine.Object declares it as a separate operator method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // Two null operands give false here, the inverse of the true produced by the equality
            // stub above.
            var result = left != right;
            // Equality and inequality share the same invoker type arguments, since both take two
            // Object values and return bool.
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This stub covers the implicit bool conversion declared on UnityEngine.Object, which is
        /// what lets calling code write if (collider) to test whether a component exists.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Implicit()
        {
            // A null target makes the conversion return false. A destroyed object that is still
            // referenced also converts to false under Unity's overload, which sets this test apart
            // from a plain reference comparison.
            global::UnityEngine.Object target = null;
            // The cast is written out explicitly so the compiler emits a call to the implicit
            // operator, rather than leaving the conversion implied by a surrounding condition.
            var result = (bool)target;
            // A one-parameter conversion needs only two type arguments: the Object input and the
            // bool output.
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This has the same shape as the BoxCollider pair. Each component type gets its own named
        /// stub, even though they all bind to the single operator inherited from
        /// UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // Overload resolution picks Object's == here because of the declared type of the
            // locals, whatever component name the stub carries.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The SphereCollider inequality stub repeats the null-against-null comparison, which
        /// yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SphereCollider_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// ConstantForce follows the same three-stub pattern of conversion, equality and
        /// inequality, each bound to UnityEngine.Object's members.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            // Converting the null target gives false, the same outcome as the SphereCollider
            // conversion stub.
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The equality stub for ConstantForce compiles in the same Object == call and the
        /// two-parameter invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The inequality stub completes the ConstantForce trio and reuses the invoker type from
        /// the equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConstantForce_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Joint and each of its subclasses below (hinge, spring, fixed, character and
        /// configurable) get separate stubs. All of them reach the inherited Object operators
        /// through Object-typed locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            // A null Joint reference converts to false, just as a removed joint component would
            // under Unity's overloaded check.
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The Joint equality stub is the two-operand form; with null on both sides it yields true.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The Joint inequality stub is the two-operand form; with null on both sides it yields
        /// false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The HingeJoint stubs start here. The operators they reference are the same
        /// UnityEngine.Object members, reached under a HingeJoint-specific stub name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The HingeJoint equality stub closes the invoker over Object, Object and bool, as every
        /// equality stub in this file does.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_HingeJoint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The SpringJoint stubs repeat the conversion, equality and inequality triple with null
        /// operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Comparing two nulls yields true, so this stub's result matches every other equality stub
        /// here.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_SpringJoint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The FixedJoint stubs start here. The conversion of a null target yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The FixedJoint inequality stub returns false for two nulls, because Unity's operator
        /// treats both as the same missing object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_FixedJoint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CharacterJoint stubs follow the identical pattern. Only the stub names distinguish
        /// them from the other joint entries.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CharacterJoint inequality stub references the != operator and the shared two-Object
        /// invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CharacterJoint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The ConfigurableJoint stubs are the last of the 3D joint entries. Their conversion of a
        /// null target yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The ConfigurableJoint equality stub evaluates null == null to true and discards the
        /// result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_ConfigurableJoint_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// RaycastHit2D is a struct with its own implicit bool operator. Unlike the other stubs,
        /// this one uses the struct type itself rather than UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_RaycastHit2D_op_Implicit()
        {
            // A struct cannot be null, so a default instance is built with new. A default hit
            // carries no collider, so the conversion yields false.
            UnityEngine.RaycastHit2D target = new global::UnityEngine.RaycastHit2D();
            var result = (bool)target;
            // Here the invoker is closed over a value type. An ahead-of-time compiler needs
            // specialised code for value-type generic arguments instead of sharing the
            // reference-type version, so this instantiation is distinct from the Object-based
            // ones.
            var invoker = new StaticFunctionInvoker<global::UnityEngine.RaycastHit2D, bool>(null);
            invoker.Invoke(null, target);
            // The shortened Invoke call is needed for the struct-based invoker as well, because
            // its closed type differs from the Object-based invoker's.
            invoker.Invoke(null);
        }
        /// <summary>
        /// This stub returns to the Object-typed pattern for Rigidbody2D, a component class, unlike
        /// the RaycastHit2D struct above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // Two null Rigidbody2D references compare equal, so result is true.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Rigidbody2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The inequality for the same null pair gives false.
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// Collider2D and the concrete 2D colliders that follow each get conversion, equality and
        /// inequality stubs bound to UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            // A null Collider2D converts to false, which is the value an if test on a missing
            // collider would see.
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Collider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CustomCollider2D stubs start here. They differ from the other 2D collider stubs only
        /// in name.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The CustomCollider2D equality stub yields true for the null pair and keeps the
            // two-Object invoker type referenced.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CustomCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CircleCollider2D stubs start here, with the bool conversion of a null target, which
        /// yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The CircleCollider2D equality stub compares the null pair and gets true.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CircleCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CapsuleCollider2D stubs follow the same conversion, equality and inequality
        /// sequence.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CapsuleCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The CapsuleCollider2D inequality stub evaluates null != null to false and discards
            // it.
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The EdgeCollider2D stubs start here. The operators they reference are still those
        /// declared on UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The EdgeCollider2D equality stub compiles in the Object == call and gets true for
            // the null pair.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_EdgeCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The BoxCollider2D stubs are the 2D counterpart of the BoxCollider pair at the top of the
        /// file. Unlike that pair, they also include the conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_BoxCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The BoxCollider2D inequality stub evaluates null != null to false.
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The PolygonCollider2D stubs start here. Its conversion of a null target yields false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The PolygonCollider2D equality stub gets true for the null pair, matching the other
            // collider stubs.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_PolygonCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The CompositeCollider2D stubs repeat the same triple with Object-typed null operands.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_CompositeCollider2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The CompositeCollider2D inequality stub yields false for the null pair, and its
            // invoker repeats the shared type arguments.
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// The Joint2D stubs start the 2D joint entries with the same conversion, equality and
        /// inequality forms.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Equality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The Joint2D equality stub evaluates null == null to true.
            var result = left == right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_Joint2D_op_Inequality()
        {
            global::UnityEngine.Object left = null;
            global::UnityEngine.Object right = null;
            // The Joint2D inequality stub evaluates null != null to false.
            var result = left != right;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, left, right);
            invoker.Invoke(null);
        }
        /// <summary>
        /// This last stub covers the bool conversion for AnchoredJoint2D. Like the others, it
        /// touches no shared state and needs no call order.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_AnchoredJoint2D_op_Implicit()
        {
            global::UnityEngine.Object target = null;
            // A null AnchoredJoint2D reference converts to false, and the result is discarded like
            // every other result in this class.
            var result = (bool)target;
            var invoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null);
            invoker.Invoke(null, target);
            invoker.Invoke(null);
        }
    }
}
