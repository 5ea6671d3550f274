/*
 * Keeps UnityEngine.Object's equality, inequality and bool-conversion operators referenced, along
 * with the StaticFunctionInvoker types closed over them, and marks them with Preserve so that
 * Unity's code stripping keeps them and ahead-of-time compilation can see them. Each method
 * declares default, hence null, Object locals, applies one operator and discards the result. It
 * then builds an invoker from a null MethodInfo and calls Invoke twice: once with a null target
 * plus the operands, and once with the target alone. The methods share no state and need no call
 * order. Each method name cites a Visual Scripting or UI type, but every local is typed
 * UnityEngine.Object, so the operator bound is Object's in every case.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Unity.VisualScripting.FullSerializer;

namespace Unity.VisualScripting.Generated.Aot
{
    [UnityEngine.Scripting.Preserve]
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve marks this method to be kept by Unity's code stripping, and with it the
        /// operator and the closed invoker type that its body names.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_MacroScriptableObject_op_Inequality()
        {
            // The locals are typed as UnityEngine.Object rather than the type in the method name,
            // so the != below resolves to Object's operator. Default leaves both null, and no real
            // instance is needed for the reference to exist.
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Discarding into _ keeps the operator call in the method body while ignoring its
            // value. For two nulls, Object's != gives false.
            _ = test1 != test2;
            // The type arguments follow the operator's shape: two Object operands and a bool
            // result. The MethodInfo passed is null, so this instance is built around no actual
            // method.
            var invokerunity_visualscripting_macroscriptableobject_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            // The null first argument stands for the missing instance of a static operator. The
            // operands are passed as object to fit Invoke's untyped parameters.
            invokerunity_visualscripting_macroscriptableobject_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            // This call passes the target alone, so the other Invoke overload on the same closed
            // type is referenced too.
            invokerunity_visualscripting_macroscriptableobject_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// The bool-conversion stub takes one Object, so its invoker closes over just two types,
        /// the operand and the result. Button adds nothing of its own here because the local is a
        /// plain Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Button_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // The explicit cast selects Object's implicit bool operator, which yields false for a
            // null reference. With test0 at default, this computes false before the discard.
            _ = (bool)test0;
            // This invoker has two type arguments, against three in the comparison stubs. Each
            // arity is a separate closed generic type, so both kinds appear across the class.
            var invokerunityengine_ui_button_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_button_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_button_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// Same shape as the inequality stubs but with ==. For two null Objects, Object's == yields
        /// true, a value the discard drops.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Button_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Both operands are declared as UnityEngine.Object, so overload resolution picks
            // Object's == even if a derived type declared an operator of its own.
            _ = test1 == test2;
            var invokerunityengine_ui_button_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_button_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_button_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// Matches the MacroScriptableObject stub line for line; only the method and variable names
        /// differ. Both therefore name the same operator and the same closed invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Button_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_button_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            // With test1 and test2 both null, this Invoke receives a null target and two null
            // operands.
            invokerunityengine_ui_button_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_button_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// Dropdown conversion: the body is identical to the Button conversion stub and references
        /// the same Object bool operator and the same two-argument invoker type.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Dropdown_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // The cast makes the conversion a standalone expression whose value the discard can
            // take.
            _ = (bool)test0;
            var invokerunityengine_ui_dropdown_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_dropdown_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_dropdown_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// Dropdown equality names the == operator and the three-argument invoker, exactly as the
        /// Button equality stub does.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Dropdown_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_dropdown_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            // Operands go in the order test1, test2, matching their order in the == comparison
            // above.
            invokerunityengine_ui_dropdown_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_dropdown_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// Dropdown inequality uses the same operator and invoker types as the other inequality
        /// stubs. No stub calls another, so editing one stub's types leaves the rest unchanged.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Dropdown_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_dropdown_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_dropdown_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_dropdown_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// Graphic conversion stub. The invoker built here is a local that goes out of scope when
        /// the method ends, so nothing outlives the call.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Graphic_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // test0 is null, so Object's bool operator returns false here.
            _ = (bool)test0;
            var invokerunityengine_ui_graphic_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphic_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_graphic_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// Graphic equality. Each stub builds its own invoker instead of sharing one, so there is
        /// no shared field to set up first.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Graphic_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_graphic_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphic_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_graphic_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// Graphic inequality. Like every stub in this class, it takes no parameters and returns
        /// nothing, so a caller receives no result.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Graphic_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_graphic_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphic_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_graphic_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// GraphicRaycaster conversion: one null Object local, one conversion, one two-type invoker
        /// and two Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // The conversion runs on a local that is never assigned, so the result is always
            // false.
            _ = (bool)test0;
            var invokerunityengine_ui_graphicraycaster_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphicraycaster_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_graphicraycaster_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// GraphicRaycaster equality follows the two-local pattern. The locals are never reassigned
        /// after default, so each comparison sees null on both sides.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_graphicraycaster_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphicraycaster_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_graphicraycaster_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// GraphicRaycaster inequality uses the same closed StaticFunctionInvoker&lt;Object,
        /// Object, bool&gt; as every other comparison stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GraphicRaycaster_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_graphicraycaster_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_graphicraycaster_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_graphicraycaster_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// Image conversion stub, with the same references as the other conversion stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Image_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_image_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            // The operand is cast to object even though Object is already a reference type. This
            // binds the call to Invoke's object parameters and passes the reference unchanged.
            invokerunityengine_ui_image_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_image_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// Image equality: == on two nulls gives true, followed by the same pair of invoker calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Image_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_image_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_image_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_image_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// Image inequality: != on two nulls gives false before the discard.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Image_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_image_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_image_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_image_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// InputField conversion. The UI type appears only in the method name; the body touches
        /// nothing but UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_InputField_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_inputfield_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_inputfield_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_inputfield_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// InputField equality. To cover an operator with other parameter types, the locals and the
        /// invoker's type arguments would have to change together, because the Invoke operands are
        /// those locals.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_InputField_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_inputfield_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_inputfield_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_inputfield_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// InputField inequality, unchanged from the earlier inequality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_InputField_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_inputfield_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_inputfield_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_inputfield_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// AspectRatioFitter conversion stub, following the single-operand pattern.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_aspectratiofitter_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_aspectratiofitter_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_aspectratiofitter_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// AspectRatioFitter equality stub, following the two-operand pattern with ==.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_aspectratiofitter_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_aspectratiofitter_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_aspectratiofitter_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// AspectRatioFitter inequality stub, following the two-operand pattern with !=.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_AspectRatioFitter_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Both sides are null, so this evaluates to false and is then dropped.
            _ = test1 != test2;
            var invokerunityengine_ui_aspectratiofitter_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_aspectratiofitter_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_aspectratiofitter_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// CanvasScaler conversion. Invoke is called first with the operand and then without it,
        /// and neither return value is kept.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_canvasscaler_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_canvasscaler_op_implicit0.Invoke(default(object), (object)test0);
            // Only the target is passed here, leaving out the operand supplied on the line above.
            invokerunityengine_ui_canvasscaler_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// CanvasScaler equality stub, with the same body as the other equality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Two default values are compared with ==. Object's operator treats two null
            // references as equal.
            _ = test1 == test2;
            var invokerunityengine_ui_canvasscaler_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_canvasscaler_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_canvasscaler_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// CanvasScaler inequality stub, with the same body as the other inequality stubs.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_CanvasScaler_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_canvasscaler_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_canvasscaler_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_canvasscaler_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// ContentSizeFitter conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // No instance is ever assigned, so the conversion sees null and gives false.
            _ = (bool)test0;
            var invokerunityengine_ui_contentsizefitter_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_contentsizefitter_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_contentsizefitter_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// ContentSizeFitter equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_contentsizefitter_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_contentsizefitter_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_contentsizefitter_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// ContentSizeFitter inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_ContentSizeFitter_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            // Closed over Object, Object and bool, the same as every inequality stub in this
            // class.
            var invokerunityengine_ui_contentsizefitter_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_contentsizefitter_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_contentsizefitter_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// GridLayoutGroup conversion stub. It names the same operator and the same two-argument
        /// invoker as the conversion stubs above.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_gridlayoutgroup_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_gridlayoutgroup_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_gridlayoutgroup_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// GridLayoutGroup equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Comparing two nulls with == gives true.
            _ = test1 == test2;
            var invokerunityengine_ui_gridlayoutgroup_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_gridlayoutgroup_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_gridlayoutgroup_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// GridLayoutGroup inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_GridLayoutGroup_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_gridlayoutgroup_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_gridlayoutgroup_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_gridlayoutgroup_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalLayoutGroup conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_horizontallayoutgroup_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            // The target is null because the conversion operator is static; test0 follows as the
            // single operand.
            invokerunityengine_ui_horizontallayoutgroup_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_horizontallayoutgroup_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalLayoutGroup equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_horizontallayoutgroup_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_horizontallayoutgroup_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_horizontallayoutgroup_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalLayoutGroup inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_horizontallayoutgroup_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_horizontallayoutgroup_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_horizontallayoutgroup_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalOrVerticalLayoutGroup conversion stub. The long type name changes only the
        /// method and variable names, not the types the body references.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_horizontalorverticallayoutgroup_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalOrVerticalLayoutGroup equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_horizontalorverticallayoutgroup_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// HorizontalOrVerticalLayoutGroup inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_HorizontalOrVerticalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_horizontalorverticallayoutgroup_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_horizontalorverticallayoutgroup_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutElement conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_layoutelement_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_layoutelement_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_layoutelement_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutElement equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_layoutelement_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            // Passes the two null operands after the null target, in the same order as the
            // comparison above.
            invokerunityengine_ui_layoutelement_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_layoutelement_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutElement inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutElement_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_layoutelement_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_layoutelement_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_layoutelement_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutGroup conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_layoutgroup_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_layoutgroup_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_layoutgroup_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutGroup equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_layoutgroup_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_layoutgroup_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_layoutgroup_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// LayoutGroup inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_LayoutGroup_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_layoutgroup_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_layoutgroup_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_layoutgroup_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// VerticalLayoutGroup conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_verticallayoutgroup_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_verticallayoutgroup_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_verticallayoutgroup_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// VerticalLayoutGroup equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_verticallayoutgroup_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_verticallayoutgroup_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_verticallayoutgroup_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// VerticalLayoutGroup inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_VerticalLayoutGroup_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_verticallayoutgroup_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_verticallayoutgroup_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_verticallayoutgroup_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// Mask conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Mask_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            // With test0 null, the bool conversion gives false.
            _ = (bool)test0;
            var invokerunityengine_ui_mask_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_mask_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_mask_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// Mask equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Mask_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_mask_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_mask_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_mask_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// Mask inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_Mask_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_mask_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_mask_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_mask_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// MaskableGraphic conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_maskablegraphic_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_maskablegraphic_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_maskablegraphic_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// MaskableGraphic equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_maskablegraphic_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_maskablegraphic_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_maskablegraphic_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// MaskableGraphic inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_MaskableGraphic_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_maskablegraphic_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_maskablegraphic_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_maskablegraphic_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// RawImage conversion stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_RawImage_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_rawimage_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_rawimage_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_rawimage_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// RawImage equality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_RawImage_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 == test2;
            var invokerunityengine_ui_rawimage_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_rawimage_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_rawimage_op_equality0.Invoke(default(object));
        }

        /// <summary>
        /// RawImage inequality stub.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_RawImage_op_Inequality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            _ = test1 != test2;
            var invokerunityengine_ui_rawimage_op_inequality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_rawimage_op_inequality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_rawimage_op_inequality0.Invoke(default(object));
        }

        /// <summary>
        /// RectMask2D conversion stub, with the same single-operand body as the others.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_RectMask2D_op_Implicit()
        {
            UnityEngine.Object test0 = default;
            _ = (bool)test0;
            var invokerunityengine_ui_rectmask2d_op_implicit0 = new StaticFunctionInvoker<UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_rectmask2d_op_implicit0.Invoke(default(object), (object)test0);
            invokerunityengine_ui_rectmask2d_op_implicit0.Invoke(default(object));
        }

        /// <summary>
        /// RectMask2D equality stub. Like every comparison stub, it closes the invoker over Object,
        /// Object and bool and calls both Invoke shapes.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void UnityEngine_UI_RectMask2D_op_Equality()
        {
            UnityEngine.Object test1 = default;
            UnityEngine.Object test2 = default;
            // Both locals are null, so Object's == gives true, and the discard drops it.
            _ = test1 == test2;
            var invokerunityengine_ui_rectmask2d_op_equality0 = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(default(MethodInfo));
            invokerunityengine_ui_rectmask2d_op_equality0.Invoke(default(object), (object)test1, (object)test2);
            invokerunityengine_ui_rectmask2d_op_equality0.Invoke(default(object));
        }

    }
}
