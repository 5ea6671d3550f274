/*
 * Holds a set of static methods, each named for one operator. Each method builds operands with
 * default values, applies the operator where the body writes it out, then constructs a
 * StaticFunctionInvoker closed over that operator's parameter and return types and calls two
 * Invoke overloads. Every result is discarded, so what a method contributes is the set of types
 * and members its body references, not any value it computes. The class and each method carry
 * UnityEngine.Scripting.Preserve, which keeps Unity's managed code stripping from removing them.
 * The methods share no state and need no call order.
 */
namespace Unity.VisualScripting.Generated.Aot
{
	[UnityEngine.Scripting.Preserve]
	public partial class AotStubs
	{
		/// <summary>
		/// Both operands are null strings, so a == c is true, because string equality treats two
		/// null references as equal. The result goes into n and is not read. The invoker is closed
		/// as &lt;string, string, bool&gt; to match the operator's two string parameters and bool
		/// result. Its constructor receives default.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void string_op_Equality()                                   { string a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<string, string, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Same shape as the equality stub. With two null strings, a != c is false. The first
		/// Invoke passes null as the target, since a static operator has no instance, followed by
		/// both operands. The second Invoke passes only the target.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void string_op_Inequality()                                 { string a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<string, string, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Unlike the string stubs, the float stubs never apply the operator themselves. They only
		/// close the invoker over &lt;float, float, bool&gt; and call Invoke. Both operands are 0f,
		/// the default for float.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void float_op_Equality()                                    { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void float_op_Inequality()                                  { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// LessThan, GreaterThan, LessThanOrEqual and GreaterThanOrEqual repeat the equality body
		/// unchanged, and only the method name tells them apart. Every float comparison here takes
		/// two floats and returns bool, so all six float stubs name the same closed invoker type.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void float_op_LessThan()                                    { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void float_op_GreaterThan()                                 { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void float_op_LessThanOrEqual()                             { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void float_op_GreaterThanOrEqual()                          { float  a = default, c = default; var t = new StaticFunctionInvoker<float,  float,  bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Although the name says NavMeshAgent, the operand and invoker types are
		/// UnityEngine.Object. That is because the implicit bool conversion is declared on
		/// UnityEngine.Object and inherited by derived types. With the null operand used here, the
		/// conversion gives false. Unity's conversion also gives false for a destroyed object, so
		/// it is not the same as a plain null check.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshAgent_op_Implicit()              { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		/// <summary>
		/// This equality is UnityEngine.Object's overloaded operator, not reference equality. With
		/// both operands null it gives true, and it also counts a destroyed object as equal to
		/// null. The invoker's three type arguments mirror the operator's two Object parameters and
		/// bool result.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshAgent_op_Equality()              { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Mirrors the equality stub. For two null operands the result is false.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshAgent_op_Inequality()            { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// The NavMeshObstacle trio repeats the NavMeshAgent bodies exactly. All three operators
		/// resolve to UnityEngine.Object's declarations whatever the subtype, so only the names
		/// differ.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshObstacle_op_Implicit()           { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshObstacle_op_Equality()           { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshObstacle_op_Inequality()         { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// OffMeshLink follows the same Implicit, Equality, Inequality pattern. Each implicit
		/// stub's invoker has only two type arguments, &lt;Object, bool&gt;, because the conversion
		/// takes a single operand. Its first Invoke therefore passes one operand after the null
		/// target.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_OffMeshLink_op_Implicit()               { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_OffMeshLink_op_Equality()               { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_OffMeshLink_op_Inequality()             { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// NavMeshData is an asset rather than a component, but its stubs are unchanged. It also
		/// derives from UnityEngine.Object and inherits the same three operators.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshData_op_Implicit()               { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshData_op_Equality()               { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AI_NavMeshData_op_Inequality()             { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Animator begins the run of animation types. Every trio from here down keeps the
		/// identical three bodies, so any change to how an operator is referenced has to be
		/// repeated in each trio to keep the file consistent.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animator_op_Implicit()                     { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animator_op_Equality()                     { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animator_op_Inequality()                   { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// StateMachineBehaviour derives from ScriptableObject rather than Component. The stubs
		/// still bind UnityEngine.Object's operators, because ScriptableObject also inherits from
		/// UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_StateMachineBehaviour_op_Implicit()        { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_StateMachineBehaviour_op_Equality()        { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_StateMachineBehaviour_op_Inequality()      { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// The operand locals are declared as UnityEngine.Object even though the method name gives
		/// a concrete type. As a result, these bodies never reference the named type itself.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animation_op_Implicit()                    { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animation_op_Equality()                    { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animation_op_Inequality()                  { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimationClip_op_Implicit()                { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimationClip_op_Equality()                { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimationClip_op_Inequality()              { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Method names take the type's full name with dots replaced by underscores, then op_ and
		/// the operator's metadata name: op_Implicit, op_Equality or op_Inequality. Names must stay
		/// unique across every declaration of this partial class.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimatorOverrideController_op_Implicit()    { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimatorOverrideController_op_Equality()    { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AnimatorOverrideController_op_Inequality() { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// For the equality stub, comparing a null operand with a live object would give false. The
		/// defaults used here compare two nulls, which gives true.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Avatar_op_Implicit()                       { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Avatar_op_Equality()                       { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Avatar_op_Inequality()                     { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AvatarMask_op_Implicit()                   { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AvatarMask_op_Equality()                   { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_AvatarMask_op_Inequality()                 { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// Motion is the base type of AnimationClip but still has its own trio. The bodies match
		/// AnimationClip's because both bind the operators declared on UnityEngine.Object.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Motion_op_Implicit()                       { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Motion_op_Equality()                       { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Motion_op_Inequality()                     { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// RuntimeAnimatorController is the base of AnimatorOverrideController. As with Motion, its
		/// trio duplicates the derived type's bodies line for line.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_RuntimeAnimatorController_op_Implicit()     { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_RuntimeAnimatorController_op_Equality()     { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_RuntimeAnimatorController_op_Inequality()   { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// The constraint types live in the UnityEngine.Animations namespace, so their names carry
		/// an extra Animations segment. The bodies themselves are unchanged.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_AimConstraint_op_Implicit()     { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_AimConstraint_op_Equality()     { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_AimConstraint_op_Inequality()   { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_PositionConstraint_op_Implicit() { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_PositionConstraint_op_Equality() { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_PositionConstraint_op_Inequality() { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// The RotationConstraint stubs differ from their neighbours only in spacing before the
		/// body. That spacing has no effect on what the method references.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_RotationConstraint_op_Implicit(){ UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_RotationConstraint_op_Equality(){UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_RotationConstraint_op_Inequality(){UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// ScaleConstraint ends the list. To cover another type, add the same three methods under
		/// its name, with Object-typed operands and an invoker whose type arguments match each
		/// operator's signature.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_ScaleConstraint_op_Implicit()   { UnityEngine.Object a = default; var n = (bool)a; var t = new StaticFunctionInvoker<UnityEngine.Object, bool>(default); t.Invoke(null, a); t.Invoke(null); }
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_ScaleConstraint_op_Equality()   { UnityEngine.Object a = default, c = default; var n = a == c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
		/// <summary>
		/// As in every inequality stub, the invoker is &lt;Object, Object, bool&gt;: two operands
		/// in and a bool out. Two default operands give false.
		/// </summary>
		[UnityEngine.Scripting.Preserve] public static void UnityEngine_Animations_ScaleConstraint_op_Inequality() { UnityEngine.Object a = default, c = default; var n = a != c; var t = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default); t.Invoke(null, a, c); t.Invoke(null); }
	}
}
