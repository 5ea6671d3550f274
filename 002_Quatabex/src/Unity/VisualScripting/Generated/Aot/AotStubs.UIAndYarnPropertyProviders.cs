namespace Unity.VisualScripting.Generated.Aot {
    using System;
    using UnityEngine.Scripting;
    
    
    /// <summary>
    /// AOT/IL2CPP type inference stubs.
    /// <para> Avoids errors when jit invoking methods at runtime on a platform which prohibits jit. </para>
    /// </summary>
    public partial class AotStubs {
        
        /// <summary>
        /// Every method in this class has one of two shapes, and each exists for what IL2CPP sees
        /// at build time. It makes a direct call to a UnityEngine.Object operator and builds a
        /// StaticFunctionInvoker closed over the same types, so native code for both is emitted
        /// ahead of time. [Preserve] keeps Unity's managed code stripping from removing the method,
        /// since nothing in this file calls it. The class is partial, so stubs declared elsewhere
        /// under the same class name join it. This is the two-operand shape used for equality and
        /// inequality.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_DropdownEvent_op_Inequality() {
            // default of a reference type is null, so both operands are null. Only their static
            // type matters, because it decides which operator overload and which generic arguments
            // get compiled.
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            // Unity's overloaded != on null and null gives false, and the result is never read.
            // The assignment is required because C# rejects a bare comparison as a statement, and
            // dropping the line would remove the direct reference to the operator.
            var var2 = var0 != var1;
            // The generic arguments mirror the operator's signature in order: two Object
            // parameters, then the bool result. IL2CPP compiles each closed generic type on its
            // own, so these arguments decide exactly which invoker gets native code.
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            // Passing both operands references the overload that takes the full argument list, for
            // these same types.
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            // Keep this call as well as the one above even though they use the same invoker,
            // because each references a different overload.
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// One-operand shape. It covers Unity's implicit Object-to-bool conversion, the truth test
        /// used when an object is checked in a condition.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Implicit() {
            // Null again, with the static type UnityEngine.Object selecting that class's
            // conversion.
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            // The explicit cast is what binds Unity's implicit conversion here. It yields false
            // for null rather than throwing. The assignment keeps it a valid statement that still
            // references the conversion.
            var var1 = ((bool)var0);
            // Two generic arguments, one Object parameter and the bool result, match the
            // conversion's shape. This closed type differs from the three-argument one, so it
            // needs its own instantiation.
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            // Passing var0 references the overload that takes the single operand.
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality counterpart of the stub above. Under Unity's overload, == on two nulls is true,
        /// and the invoker closes over Object, Object, bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub with the same two-operand shape as the first method. null != null yields
        /// false and the result is dropped.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Dropdown_OptionDataList_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. The bool cast calls Unity's conversion, which is false for null, and
        /// the invoker is closed over Object and bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Its closed invoker type repeats one already built above, and IL2CPP
        /// compiles a closed generic type once however often it appears.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. Keep the assignment to var2, since a bare != expression would not
        /// compile as a statement.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_FontData_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. Its operand count must stay at one so that the single-argument Invoke
        /// overload is the one referenced.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Both operands stay typed as UnityEngine.Object so that the overload Unity
        /// defines is bound, not plain reference equality.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. Invoke receives var0 and var1 in declaration order, matching the first
        /// and second generic arguments.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_EndEditEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. A UnityEngine.Object cannot stand where a bool is required without this
        /// conversion, so the cast is what references it.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub in the same order of steps: the operator first, then invoker construction,
        /// then the full-argument and empty Invoke calls.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. The result of null != null is false and is never read.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_OnChangeEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. (bool)null gives false through Unity's conversion, not an exception.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Equality stub. == on two nulls is true, and nothing reads var2.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub with the same two-operand pin as the first method in the class.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_InputField_SubmitEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. The invoker carries one parameter type and the bool result, matching
        /// the conversion's shape.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Only the static types and the generic arguments affect what gets
        /// compiled, so null operands are enough.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. [Preserve] keeps it in a stripped build, since nothing in this file
        /// calls it.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_MaskableGraphic_CullStateChangedEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub with the same single-operand pattern, false for a null operand.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. The operator call and the invoker together cover the direct path and the
        /// reflection-driven path for ==.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub with the same order of steps as every two-operand stub.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Navigation_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Truth-test stub over UnityEngine.Object and bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. null == null is true under Unity's operator.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. null != null is false under Unity's operator.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Scrollbar_ScrollEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. The false result of the cast is stored only to form a valid statement.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub pinning UnityEngine.Object's == and the three-type invoker.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub pinning UnityEngine.Object's != and the three-type invoker.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_ScrollRect_ScrollRectEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Truth-test stub pinning the Object-to-bool conversion and the two-type invoker.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Giving var0 or var1 a different static type would bind a different
        /// overload, if that type defines one.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub whose body matches the other inequality stubs.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Slider_SliderEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub whose body matches the other truth-test stubs.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Both operands default to null, so the comparison yields true.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. Both operands default to null, so the comparison yields false.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_SpriteState_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. The operand defaults to null, so the cast yields false.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub. Invoke(null, var0, var1) passes the operands in the order of the generic
        /// parameters.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub. The two Invoke calls are independent, and each references its own
        /// overload.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_UI_Toggle_ToggleEvent_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub. The body binds Unity's conversion on a UnityEngine.Object and a
        /// StaticFunctionInvoker over Object and bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub whose body binds UnityEngine.Object's == and the invoker over Object,
        /// Object, bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub whose body binds UnityEngine.Object's != and the same three-type
        /// invoker.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub whose body matches the other single-operand stubs.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2x2_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub whose body matches the other equality stubs.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2x2_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub whose body matches the other inequality stubs.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_bool2x2_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Truth-test stub: Unity's conversion on a null UnityEngine.Object, with the value
        /// discarded.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_quaternion_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Equality stub: Unity's == on two null UnityEngine.Object operands, with the value
        /// discarded.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_quaternion_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub: Unity's != on two null UnityEngine.Object operands, with the value
        /// discarded.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Unity_Mathematics_quaternion_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Truth-test stub. Keep [Preserve], because without it stripping may remove the method and
        /// with it the instantiations it pins.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_YarnTranslation_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Equality stub with the same two-operand pin, closed over Object, Object, bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_YarnTranslation_op_Equality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 == var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
        
        /// <summary>
        /// Inequality stub with the same two-operand pin, closed over Object, Object, bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_YarnTranslation_op_Inequality() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            global::UnityEngine.Object var1 = default(global::UnityEngine.Object);
            var var2 = var0 != var1;
            StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0, var1); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }

        /// <summary>
        /// Truth-test stub in the single-operand shape, closed over UnityEngine.Object and bool.
        /// </summary>
        [Preserve()]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_Yarn_Unity_DialogueRunner_StringUnityEvent_op_Implicit() {
            global::UnityEngine.Object var0 = default(global::UnityEngine.Object);
            var var1 = ((bool)var0);
            StaticFunctionInvoker<global::UnityEngine.Object, bool> aotInvoker = new StaticFunctionInvoker<global::UnityEngine.Object, bool>(null); // force AOT invoker to have second option of return value type, making it fail, and handle value unboxing
            aotInvoker.Invoke(null, var0); // force variant second overload, if available
            aotInvoker.Invoke(null); // at least make the call to some method to assure the return value unboxing options (also works for param unboxing)
        }
    }
}
