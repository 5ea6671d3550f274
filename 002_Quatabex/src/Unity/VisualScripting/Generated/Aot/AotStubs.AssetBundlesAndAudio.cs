/*
 * Holds parameterless static stubs, each marked with Unity's Preserve attribute, that use
 * UnityEngine.Object's implicit bool conversion, its == operator or its != operator, then build a
 * StaticFunctionInvoker of the matching generic shape and call Invoke on it twice. Every stub
 * works on default UnityEngine.Object values, whatever Unity type its name mentions, so the
 * operators it reaches are the ones UnityEngine.Object declares and the named types inherit. The
 * stubs share no state, return nothing and do not call one another, so they can run in any order.
 * Across the whole file only two invoker instantiations appear: StaticFunctionInvoker<Object,
 * bool> for the truth test and StaticFunctionInvoker<Object, Object, bool> for both comparisons.
 * What the code achieves is that these operator calls and concrete generic types appear in code
 * the build keeps, which ahead-of-time compiled players need for generic code they cannot create
 * at run time.
 */
using System;
using UnityEngine.Scripting;

namespace Unity.VisualScripting.Generated.Aot
{
	public partial class AotStubs
	{
		/// <summary>
		/// Preserve stops Unity's managed code stripping from removing this method even though
		/// nothing in this partial class calls it. Without the attribute the method could be
		/// dropped, and with it the only references it holds. The suffix op_Implicit is the
		/// metadata name C# gives a user-defined implicit conversion, and that conversion is the
		/// one this stub uses.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_LookAtConstraint_op_Implicit()
		{
			// The invoker is declared without a value and assigned below before either Invoke
			// call, which satisfies C#'s definite-assignment rule.
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			// The default of a reference type is null, so value is a null UnityEngine.Object. No
			// live object is needed, because what matters is that the calls are present, not what
			// they compute.
			UnityEngine.Object value = default(UnityEngine.Object);
				// Assigning an Object to bool goes through UnityEngine.Object's implicit
				// conversion, which is true only for a non-null object that has not been
				// destroyed. Here value is null, so temp is false. temp is never read; the line
				// exists to reference the conversion.
				bool temp = value;
				// A null MethodInfo (the default of a class type) is passed, because only the
				// instantiation StaticFunctionInvoker<Object, bool> has to appear: one Object
				// parameter and a bool result.
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					// A null target fits a static function. value is passed as the one typed
					// argument, matching the invoker's first type parameter.
					invoker.Invoke(null , value);
			// Invoke is called with the target alone, so a second call shape on the same
			// instantiation is referenced as well.
			invoker.Invoke(null );
		}

		/// <summary>
		/// This stub uses op_Equality, the metadata name of C#'s == operator, together with the
		/// two-parameter invoker instantiation. Like the truth-test stub, it depends on Preserve to
		/// stay in the build.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_LookAtConstraint_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			// Both operands start as null references, so no real object is compared.
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				// UnityEngine.Object's == treats two null references as equal, so with left and
				// right both null temp is true. It is unused and only keeps the operator
				// referenced.
				bool temp = left == right;
				// StaticFunctionInvoker<Object, Object, bool> is a separate instantiation from the
				// one-parameter form, with two Object parameters and a bool result, so it needs
				// its own reference.
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					// After the null static target, both operands are passed in the order the
					// invoker's type parameters declare them: left first, then right.
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		/// <summary>
		/// This stub uses op_Inequality, the metadata name of !=. It builds the same two-parameter
		/// instantiation as the == stub; only the operator it references differs.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_LookAtConstraint_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				// With both operands null, != gives false, the negation of the true that == gives
				// for the same pair.
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// From here on, every Unity type gets the same trio of stubs. The name changes, but the
		/// code still works on UnityEngine.Object, so these ParentConstraint stubs reference
		/// exactly the same operators and instantiations as the LookAtConstraint ones.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				// value has the static type UnityEngine.Object, so C# picks the conversion
				// declared on UnityEngine.Object regardless of the type named in the method.
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		/// <summary>
		/// UnityEngine.Object's == also reports a destroyed object as equal to null, which plain
		/// reference equality would not. That behaviour belongs to the operator referenced here.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		/// <summary>
		/// Because != negates ==, a destroyed object compared with null gives false here. That is
		/// the mirror of the == case above.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Animations_ParentConstraint_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// AssetBundle gets its own trio even though its code matches the constraint stubs line for
		/// line. Removing this trio alone still leaves both instantiations referenced by the other
		/// stubs.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AssetBundle_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					// The typed argument is declared as UnityEngine.Object, so any object of a
					// derived type, such as an AssetBundle, would also fit this parameter.
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AssetBundle_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AssetBundle_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// Switching the generic arguments here to the named type would reference a different
		/// instantiation from the one the other stubs keep. As written, every stub stays on
		/// UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				// As in every truth-test stub, the converted value is a null reference, so the
				// result is false. Only the presence of the conversion matters.
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AssetBundleManifest_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The AudioSource stubs keep everything in locals: the invoker, the operands and temp all
		/// go out of scope when the method returns, and no field is written.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioSource_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioSource_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioSource_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The audio filter stubs that follow (low-pass, high-pass, reverb, distortion, echo and
		/// chorus) repeat the same three-method pattern on UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				// With both operands at their null default, this comparison is true, exactly as in
				// every other == stub.
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioLowPassFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// To cover another Unity type, copy one full trio, keep the Preserve attribute on each
		/// method and keep the generic arguments exactly as they are here.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioHighPassFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The reverb filter's truth-test stub, like its neighbours, takes no parameters and
		/// returns nothing, so it can be called without arguments if it is ever run directly.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioReverbFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// AudioClip is covered by the same trio. Nothing in these stubs loads, plays or inspects a
		/// clip; they only touch UnityEngine.Object members.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioClip_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioClip_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioClip_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// AudioBehaviour's stubs reference the same UnityEngine.Object members as the audio
		/// components around them. Its name does not change which operator C# selects.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioBehaviour_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioBehaviour_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioBehaviour_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The AudioListener trio follows the same pattern: truth test, ==, then !=, each with its
		/// own invoker instance.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioListener_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioListener_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioListener_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The AudioReverbZone stubs use the same two instantiations as the filter stubs. Both
		/// Invoke shapes are referenced again for each of them.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioReverbZone_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioReverbZone_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioReverbZone_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The distortion filter stubs create a new invoker object inside each method instead of
		/// sharing one, so no stub relies on another having run first.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioDistortionFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The echo filter trio is identical in code to the distortion trio. Only the method names
		/// tell them apart.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioEchoFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The chorus filter trio closes the run of audio filters. It references the same inherited
		/// UnityEngine.Object operators as the other filters.
		/// </summary>
		[Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_AudioChorusFilter_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// WebCamTexture is not an audio type, but its stubs are built the same way on
		/// UnityEngine.Object and reference nothing specific to textures or cameras.
		/// </summary>
		[Preserve]
		public static void UnityEngine_WebCamTexture_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_WebCamTexture_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_WebCamTexture_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The three mixer types (AudioMixer, AudioMixerGroup and AudioMixerSnapshot) end the file
		/// with the same trio each, again typed as UnityEngine.Object.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				// For the mixer, as for every == stub, two null operands make temp true, and the
				// value is discarded when the method returns.
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_Audio_AudioMixer_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		[Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_Audio_AudioMixerGroup_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
		/// <summary>
		/// The AudioMixerSnapshot stubs are the last trio in the file. Any later type added to this
		/// partial class would follow after them in the same shape.
		/// </summary>
		[Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Implicit()
		{
			StaticFunctionInvoker<UnityEngine.Object, bool>  invoker;
			UnityEngine.Object value = default(UnityEngine.Object);
				bool temp = value;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , value);
			invoker.Invoke(null );
		}

		[Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Equality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				bool temp = left == right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning disable 1718
		[Preserve]
		public static void UnityEngine_Audio_AudioMixerSnapshot_op_Inequality()
		{
			StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>  invoker;
			UnityEngine.Object left = default(UnityEngine.Object);
			UnityEngine.Object right = default(UnityEngine.Object);
				// With both operands null, != gives false, which completes the last comparison
				// pair in the file.
				bool temp = left != right;
				invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(System.Reflection.MethodInfo));
					invoker.Invoke(null , left, right);
			invoker.Invoke(null );
		}
		#pragma warning restore 1718
	}
}
