/*
 * Keeps Unity's managed code stripping and ahead-of-time compilation from losing
 * UnityEngine.Object's bool conversion, its == and != operators, and the StaticFunctionInvoker
 * generic types built over them. Each public static method carries Preserve. Its body calls one
 * operator on null UnityEngine.Object locals, discards the result, then builds an invoker of the
 * matching generic shape and calls two Invoke overloads on it. Under ahead-of-time compilation a
 * closed generic type gets native code only if compiled code names it, and these constructions
 * name it. The methods take no input, return nothing, share no state and need no call order. Every
 * body works on UnityEngine.Object, whatever type the method name cites.
 */
namespace Unity.VisualScripting.Generated.Aot
{
    using UnityEngine.Scripting;
    
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve tells Unity's managed code stripping to keep this method whether or not
        /// anything calls it. Without the attribute, an uncalled method can be stripped, and the
        /// operator call and invoker type referenced inside it would be lost with it.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_StyleSheet_op_Inequality()
        {
            // default for the reference type UnityEngine.Object is null, so both operands are
            // null. No live object is needed, because only the reference to the operator matters,
            // not the value it computes.
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            // A bare comparison is not a valid C# statement, so the result goes to the discard.
            // The assignment still compiles a real call to UnityEngine.Object's != operator. With
            // both operands null the value is false.
            _ = Arg0 != Arg1;
            
            // Three type arguments mirror the binary operator's shape: left operand, right
            // operand, bool result. The same closed type can only be instantiated ahead of time if
            // code names it, and this line does. The constructor argument is default as well.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            // The default value comes first, then Arg0 and Arg1 in the order of the operator's
            // left and right operands, which matches the first two type arguments of the invoker.
            invoker.Invoke(default, Arg0, Arg1);
            // This one-argument call binds to a different Invoke overload from the line above.
            // Keeping both calls means both overloads of this closed type are referenced, not just
            // one.
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Unary form of the same pattern: one operand, the bool conversion, and a two-argument
        /// invoker type instead of three.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            // The (bool) cast calls UnityEngine.Object's implicit conversion to bool, which is
            // false for a null reference or a destroyed object and true for a live one. Arg0 is
            // null here, so it evaluates to false, and the discard drops it.
            _ = ((bool)Arg0);
            
            // Two type arguments, one operand plus the bool result, make this a different closed
            // type from the three-argument one in the == and != methods. Each generic shape has to
            // be named on its own, so both forms appear.
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            // One value follows the leading default, matching the single operand type in the
            // invoker's type arguments.
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// The equality method shares its three-argument invoker type with the inequality methods.
        /// It still stands on its own because its == call on the next lines references a different
        /// operator method.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            // This binds to UnityEngine.Object's overloaded ==, not plain reference equality, and
            // that overload reports a destroyed object as equal to null. With both operands null,
            // as here, the result is true.
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// The body is identical to the StyleSheet inequality method above apart from the name. A
        /// change to the pattern has to be made in every method alike, or the methods stop
        /// referencing the same things.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_ThemeStyleSheet_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Like every method here, it takes no parameters and returns void. It can therefore be
        /// kept and compiled with no caller supplying data.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_PanelTextSettings_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            // C# compiles == and != into two separate operator methods, op_Equality and
            // op_Inequality. Referencing one does not keep the other, which is why each operator
            // gets its own method in every group.
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Each name is a type name with its namespace dots turned into underscores, followed by
        /// the operator's CLI name: op_Implicit, op_Equality or op_Inequality.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VisualTreeAsset_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VectorImage_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VectorImage_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_UIElements_VectorImage_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// From here the names leave UIElements asset types for components and video types. The
        /// bodies stay on UnityEngine.Object, which declares the operators these UnityEngine types
        /// inherit.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WheelCollider_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            // Arg0 is typed as UnityEngine.Object, not the type in the method name, so the
            // conversion binds to the operator UnityEngine.Object declares. A variable of a
            // derived type would bind to that same inherited operator, since C# finds operators on
            // base classes.
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WheelCollider_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            // The comparison changes no state: both operands are local nulls and the result is
            // discarded. The line exists only so that the operator call is compiled into this
            // method.
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WheelCollider_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoClip_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoClip_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            // Each method builds its own invoker in a local variable and stores nothing in a
            // field. Nothing carries over between methods or outlives a call.
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoClip_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoPlayer_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            // Only default is passed, so overload resolution picks the one-parameter Invoke.
            // Adding Arg0 would turn it into the same call as the line above and drop the
            // reference to this overload.
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoPlayer_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_Video_VideoPlayer_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WindZone_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WindZone_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            // Swapping Arg0 and Arg1 would leave the result unchanged here, since both are null
            // and both parameters have the same type. The order is kept to match the operator's
            // left and right sides.
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UnityEngine_WindZone_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// From here the names cite project types rather than UnityEngine ones. The bodies are
        /// unchanged and still bind to UnityEngine.Object's operators, so they do not depend on how
        /// those project types are declared.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void ItemPixelationBinder_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            // If Arg0 held a live object the cast would give true. With the null default it gives
            // false, and the value is thrown away in either case.
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void ItemPixelationBinder_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void ItemPixelationBinder_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SpritePPUToMaterial_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SpritePPUToMaterial_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SpritePPUToMaterial_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void ImageLocalizer_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void ImageLocalizer_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void ImageLocalizer_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SteamManager_op_Implicit()
        {
            // The bool conversion also yields false for an object that has been destroyed while a
            // reference to it is still held. A plain C# null check would miss that case, and this
            // operator is what catches it.
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SteamManager_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void SteamManager_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightGroup_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightGroup_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightGroup_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightTrigger_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightTrigger_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void TunnelLightTrigger_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Method order within the class has no effect, since each method stands alone. A new entry
        /// can be added anywhere in the same shape.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void UIScanLinesController_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UIScanLinesController_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void UIScanLinesController_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// The long name embeds a namespace path with its dots turned into underscores. The body is
        /// still the unary pattern on UnityEngine.Object and the two-argument invoker.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_CleverCrow_Fluid_BTs_Trees_BehaviorTree_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_CleverCrow_Fluid_BTs_Trees_BehaviorTree_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_CleverCrow_Fluid_BTs_Trees_BehaviorTree_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Though the name cites an alignment options type, the body references only
        /// UnityEngine.Object's bool conversion and StaticFunctionInvoker&lt;UnityEngine.Object,
        /// bool&gt;, the same as the unary methods above.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_HorizontalAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Equality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 == Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TextAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object Arg0 = default;
            UnityEngine.Object Arg1 = default;
            _ = Arg0 != Arg1;
            
            StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0, Arg1);
            invoker.Invoke(default);
        }
        
        /// <summary>
        /// Changing the invoker's type arguments in this method would still keep the (bool) cast,
        /// but this method would then no longer reference
        /// StaticFunctionInvoker&lt;UnityEngine.Object, bool&gt;. The cast and the invoker line
        /// have to change together.
        /// </summary>
        [UnityEngine.Scripting.Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Implicit()
        {
            UnityEngine.Object Arg0 = default;
            _ = ((bool)Arg0);
            
            StaticFunctionInvoker<UnityEngine.Object, bool> invoker = new StaticFunctionInvoker<UnityEngine.Object, bool>(default);
            invoker.Invoke(default, Arg0);
            invoker.Invoke(default);
        }
    }
}
