/*
 * Keeps UnityEngine.Object's implicit bool conversion, its == and != operators and the
 * StaticFunctionInvoker generic types reachable in ahead-of-time builds, by referencing them from
 * static, parameterless methods marked with UnityEngine.Scripting.Preserve. Each method declares
 * null UnityEngine.Object locals through default and applies one operator to them. It then
 * constructs a StaticFunctionInvoker over the matching signature with a null argument and calls
 * Invoke twice: once with the target and the operands, once with the target alone. The methods
 * share no state and need no call order, so each can be added or removed without touching the
 * others. Every method returns void, so what the code relies on is the references themselves, not
 * any computed value.
 */
using System;
using Unity;
using Unity.Mathematics;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Serialization;
using UnityEngine.Rendering;
using System.Linq.Expressions;
namespace Unity.VisualScripting.Generated.Aot
{
    public partial class AotStubs
    {
        /// <summary>
        /// Preserve stops Unity's managed code stripping from removing this method, and with it the
        /// references inside that keep the operator and the invoker instantiation in the build.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Equality()
        {
            // The method name mentions TMP_Character, but the local is declared as
            // UnityEngine.Object, so default gives null and the operators below bind to
            // UnityEngine.Object's own overloads.
            UnityEngine.Object tmp_Character = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // With both operands typed UnityEngine.Object, == resolves to
            // UnityEngine.Object.op_Equality; for the two null locals here it evaluates to true.
            var op_Equalitytmp_Character0 = tmp_Character == second;
            // The three type arguments mirror op_Equality's shape: two UnityEngine.Object operands
            // and a bool result.
            var op_InvokerForTmp_Character = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The first argument is null in every Invoke call in this file, and the two operands
            // follow it in the same order as on the operator line.
            op_InvokerForTmp_Character.Invoke(null, tmp_Character, second);
            // This call passes only the target, so the call shape without operand values is also
            // referenced for this same instantiation.
            op_InvokerForTmp_Character.Invoke(null);
        }

        /// <summary>
        /// Mirrors the equality method above with != so that UnityEngine.Object.op_Inequality is
        /// kept too; each operator is a separate member and needs its own reference.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Character_op_Inequality()
        {
            UnityEngine.Object tmp_Character = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // For two null operands UnityEngine.Object's != gives false, the complement of the
            // equality result above.
            var op_Inequalitytmp_Character0 = tmp_Character != second;
            // This is the same two-operand, bool-result instantiation as the equality method; a
            // closed generic type referenced twice is still one type, so this line keeps the
            // method self-contained rather than adding a new type.
            var op_InvokerForTmp_Character = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_Character.Invoke(null, tmp_Character, second);
            op_InvokerForTmp_Character.Invoke(null);
        }

        /// <summary>
        /// The first method of each three-method group covers UnityEngine.Object's implicit
        /// conversion to bool, which takes one operand instead of two.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Implicit()
        {
            // default(UnityEngine.Object) is null, so the conversion below reads an absent object.
            UnityEngine.Object dropdownEvent = default(UnityEngine.Object);
            // The (bool) cast selects UnityEngine.Object's implicit bool operator; for the null
            // local here it yields false.
            var op_ImplicitDropdownEvent0 = (bool)dropdownEvent;
            // The invoker takes one UnityEngine.Object parameter and returns bool, matching the
            // conversion's single-operand signature rather than the two-operand one used by == and
            // !=.
            var op_InvokerForDropdownEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // Passes the null target followed by the single operand, matching the one-parameter
            // instantiation.
            op_InvokerForDropdownEvent.Invoke(null, dropdownEvent);
            // The target-only call makes the one-parameter instantiation cover both call shapes,
            // as the two-parameter methods do for theirs.
            op_InvokerForDropdownEvent.Invoke(null);
        }

        /// <summary>
        /// op_Equality for the DropdownEvent entry follows the same four steps as the TMP_Character
        /// equality method: null locals, operator, invoker construction and two Invoke calls.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Equality()
        {
            UnityEngine.Object dropdownEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Evaluates UnityEngine.Object equality on two nulls, which gives true.
            var op_EqualityDropdownEvent0 = dropdownEvent == second;
            var op_InvokerForDropdownEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForDropdownEvent.Invoke(null, dropdownEvent, second);
            op_InvokerForDropdownEvent.Invoke(null);
        }

        /// <summary>
        /// The inequality member of the DropdownEvent group; it differs from the method above only
        /// in the operator on its third line.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_DropdownEvent_op_Inequality()
        {
            UnityEngine.Object dropdownEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both locals are null, so this != evaluates to false.
            var op_InequalityDropdownEvent0 = dropdownEvent != second;
            var op_InvokerForDropdownEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForDropdownEvent.Invoke(null, dropdownEvent, second);
            op_InvokerForDropdownEvent.Invoke(null);
        }

        /// <summary>
        /// Like every method here, this takes no parameters and returns nothing, so a caller gets
        /// no result; the body matters only for what it references.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Implicit()
        {
            // The local's name differs from the type named in the method, but only its declared
            // type, UnityEngine.Object, decides which operator is bound.
            UnityEngine.Object optionData = default(UnityEngine.Object);
            // A null UnityEngine.Object converts to false, so this local holds false whenever the
            // method runs.
            var op_ImplicitOptionDataList0 = (bool)optionData;
            var op_InvokerForOptionDataList = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForOptionDataList.Invoke(null, optionData);
            op_InvokerForOptionDataList.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Equality()
        {
            UnityEngine.Object optionData = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The == compares two references declared as UnityEngine.Object, so only
            // UnityEngine.Object's op_Equality is referenced here and no operator of any TMPro
            // type.
            var op_EqualityOptionDataList0 = optionData == second;
            var op_InvokerForOptionDataList = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForOptionDataList.Invoke(null, optionData, second);
            op_InvokerForOptionDataList.Invoke(null);
        }

        /// <summary>
        /// Inequality entry for OptionDataList, built from the same null locals and invoker
        /// instantiation as its equality sibling.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Dropdown_OptionDataList_op_Inequality()
        {
            UnityEngine.Object optionData = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityOptionDataList0 = optionData != second;
            var op_InvokerForOptionDataList = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            // The operands are passed after the null target in the same order as the != expression
            // above, matching the invoker's two generic parameter positions.
            op_InvokerForOptionDataList.Invoke(null, optionData, second);
            op_InvokerForOptionDataList.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for the FontWeightPair group; its single local is named with a
        /// trailing 2, which has no effect on the code.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Implicit()
        {
            UnityEngine.Object tmp_FontWeightPair2 = default(UnityEngine.Object);
            // The result is stored in a local because a bare cast is not a valid C# expression
            // statement; without the assignment the line would not compile.
            var op_ImplicitTmp_FontWeightPair0 = (bool)tmp_FontWeightPair2;
            // A single-parameter instantiation like this is needed separately from the
            // two-parameter one, because the two closed generic types are unrelated.
            var op_InvokerForTmp_FontWeightPair = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTmp_FontWeightPair.Invoke(null, tmp_FontWeightPair2);
            op_InvokerForTmp_FontWeightPair.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Equality()
        {
            UnityEngine.Object tmp_FontWeightPair2 = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // An equality expression alone is not a valid C# statement either, so its result is
            // assigned to a local to reference op_Equality.
            var op_EqualityTmp_FontWeightPair0 = tmp_FontWeightPair2 == second;
            var op_InvokerForTmp_FontWeightPair = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_FontWeightPair.Invoke(null, tmp_FontWeightPair2, second);
            op_InvokerForTmp_FontWeightPair.Invoke(null);
        }

        /// <summary>
        /// Inequality member for FontWeightPair; with both locals null it evaluates to false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_FontWeightPair_op_Inequality()
        {
            UnityEngine.Object tmp_FontWeightPair2 = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityTmp_FontWeightPair0 = tmp_FontWeightPair2 != second;
            var op_InvokerForTmp_FontWeightPair = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_FontWeightPair.Invoke(null, tmp_FontWeightPair2, second);
            op_InvokerForTmp_FontWeightPair.Invoke(null);
        }

        /// <summary>
        /// Starts the GlyphPairAdjustmentRecord group, which follows the implicit, equality,
        /// inequality order used by every group after the first.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Implicit()
        {
            UnityEngine.Object tmp_GlyphPairAdjustmentRecord = default(UnityEngine.Object);
            // With the null local, UnityEngine.Object's bool conversion reports no object and
            // gives false.
            var op_ImplicitTmp_GlyphPairAdjustmentRecord0 = (bool)tmp_GlyphPairAdjustmentRecord;
            var op_InvokerForTmp_GlyphPairAdjustmentRecord = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            // The same null operand used in the cast is passed to the invoker.
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null, tmp_GlyphPairAdjustmentRecord);
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Equality()
        {
            UnityEngine.Object tmp_GlyphPairAdjustmentRecord = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_EqualityTmp_GlyphPairAdjustmentRecord0 = tmp_GlyphPairAdjustmentRecord == second;
            // Construction and invocation happen in one method, so the generic type and its Invoke
            // members are referenced together and no other method has to supply either.
            var op_InvokerForTmp_GlyphPairAdjustmentRecord = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null, tmp_GlyphPairAdjustmentRecord, second);
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null);
        }

        /// <summary>
        /// Inequality member for GlyphPairAdjustmentRecord; two null operands make != yield false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_GlyphPairAdjustmentRecord_op_Inequality()
        {
            UnityEngine.Object tmp_GlyphPairAdjustmentRecord = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityTmp_GlyphPairAdjustmentRecord0 = tmp_GlyphPairAdjustmentRecord != second;
            var op_InvokerForTmp_GlyphPairAdjustmentRecord = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null, tmp_GlyphPairAdjustmentRecord, second);
            op_InvokerForTmp_GlyphPairAdjustmentRecord.Invoke(null);
        }

        /// <summary>
        /// Opens the InputField OnChangeEvent group; as in the others, the operand is typed
        /// UnityEngine.Object, so this keeps UnityEngine.Object's bool conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Implicit()
        {
            UnityEngine.Object inputFieldChangeEvent = default(UnityEngine.Object);
            // For the default null value the conversion yields false.
            var op_ImplicitInputFieldChangeEvent0 = (bool)inputFieldChangeEvent;
            var op_InvokerForInputFieldChangeEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForInputFieldChangeEvent.Invoke(null, inputFieldChangeEvent);
            op_InvokerForInputFieldChangeEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Equality()
        {
            UnityEngine.Object inputFieldChangeEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // For two null operands this equality yields true.
            var op_EqualityInputFieldChangeEvent0 = inputFieldChangeEvent == second;
            var op_InvokerForInputFieldChangeEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForInputFieldChangeEvent.Invoke(null, inputFieldChangeEvent, second);
            op_InvokerForInputFieldChangeEvent.Invoke(null);
        }

        /// <summary>
        /// The inequality method for OnChangeEvent; it pairs with the equality method above to
        /// reference both comparison operators.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_OnChangeEvent_op_Inequality()
        {
            UnityEngine.Object inputFieldChangeEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityInputFieldChangeEvent0 = inputFieldChangeEvent != second;
            var op_InvokerForInputFieldChangeEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForInputFieldChangeEvent.Invoke(null, inputFieldChangeEvent, second);
            op_InvokerForInputFieldChangeEvent.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for the InputField SelectionEvent group.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Implicit()
        {
            UnityEngine.Object selectionEvent = default(UnityEngine.Object);
            // The cast reads the null local and yields false.
            var op_ImplicitSelectionEvent0 = (bool)selectionEvent;
            var op_InvokerForSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForSelectionEvent.Invoke(null, selectionEvent);
            op_InvokerForSelectionEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Equality()
        {
            UnityEngine.Object selectionEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Two nulls compare equal under UnityEngine.Object's ==, so this gives true.
            var op_EqualitySelectionEvent0 = selectionEvent == second;
            var op_InvokerForSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForSelectionEvent.Invoke(null, selectionEvent, second);
            op_InvokerForSelectionEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SelectionEvent_op_Inequality()
        {
            UnityEngine.Object selectionEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // With the same two nulls, != gives false.
            var op_InequalitySelectionEvent0 = selectionEvent != second;
            var op_InvokerForSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForSelectionEvent.Invoke(null, selectionEvent, second);
            op_InvokerForSelectionEvent.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for SubmitEvent; the pattern is unchanged, only the local names
        /// differ.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Implicit()
        {
            UnityEngine.Object submitEvent = default(UnityEngine.Object);
            var op_ImplicitSubmitEvent0 = (bool)submitEvent;
            // One UnityEngine.Object in, bool out: the same instantiation as every other
            // implicit-conversion method in this file.
            var op_InvokerForSubmitEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForSubmitEvent.Invoke(null, submitEvent);
            op_InvokerForSubmitEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Equality()
        {
            UnityEngine.Object submitEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_EqualitySubmitEvent0 = submitEvent == second;
            // Two UnityEngine.Object parameters and a bool result, shared with every == and !=
            // method here.
            var op_InvokerForSubmitEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForSubmitEvent.Invoke(null, submitEvent, second);
            op_InvokerForSubmitEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_SubmitEvent_op_Inequality()
        {
            UnityEngine.Object submitEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both operands are null, so != evaluates to false.
            var op_InequalitySubmitEvent0 = submitEvent != second;
            var op_InvokerForSubmitEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForSubmitEvent.Invoke(null, submitEvent, second);
            op_InvokerForSubmitEvent.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for TextSelectionEvent, following the same shape as the SubmitEvent
        /// method.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Implicit()
        {
            UnityEngine.Object textSelectionEvent = default(UnityEngine.Object);
            var op_ImplicitTextSelectionEvent0 = (bool)textSelectionEvent;
            var op_InvokerForTextSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTextSelectionEvent.Invoke(null, textSelectionEvent);
            op_InvokerForTextSelectionEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Equality()
        {
            UnityEngine.Object textSelectionEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Equality on two null locals gives true.
            var op_EqualityTextSelectionEvent0 = textSelectionEvent == second;
            var op_InvokerForTextSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTextSelectionEvent.Invoke(null, textSelectionEvent, second);
            op_InvokerForTextSelectionEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TextSelectionEvent_op_Inequality()
        {
            UnityEngine.Object textSelectionEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Inequality on the same nulls gives false.
            var op_InequalityTextSelectionEvent0 = textSelectionEvent != second;
            var op_InvokerForTextSelectionEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTextSelectionEvent.Invoke(null, textSelectionEvent, second);
            op_InvokerForTextSelectionEvent.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for TouchScreenKeyboardEvent, with one null operand.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Implicit()
        {
            UnityEngine.Object touchScreenKeyboardEvent = default(UnityEngine.Object);
            var op_ImplicitTouchScreenKeyboardEvent0 = (bool)touchScreenKeyboardEvent;
            var op_InvokerForTouchScreenKeyboardEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null, touchScreenKeyboardEvent);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Equality()
        {
            UnityEngine.Object touchScreenKeyboardEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The two null locals compare equal, so the result is true.
            var op_EqualityTouchScreenKeyboardEvent0 = touchScreenKeyboardEvent == second;
            var op_InvokerForTouchScreenKeyboardEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null, touchScreenKeyboardEvent, second);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_InputField_TouchScreenKeyboardEvent_op_Inequality()
        {
            UnityEngine.Object touchScreenKeyboardEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // != on the same two nulls is false.
            var op_InequalityTouchScreenKeyboardEvent0 = touchScreenKeyboardEvent != second;
            var op_InvokerForTouchScreenKeyboardEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null, touchScreenKeyboardEvent, second);
            op_InvokerForTouchScreenKeyboardEvent.Invoke(null);
        }

        /// <summary>
        /// Opens the SpriteCharacter group; every local in it is declared UnityEngine.Object and
        /// starts as null.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Implicit()
        {
            UnityEngine.Object tmp_SpriteCharacter = default(UnityEngine.Object);
            var op_ImplicitTmp_SpriteCharacter0 = (bool)tmp_SpriteCharacter;
            var op_InvokerForTmp_SpriteCharacter = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteCharacter.Invoke(null, tmp_SpriteCharacter);
            op_InvokerForTmp_SpriteCharacter.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Equality()
        {
            UnityEngine.Object tmp_SpriteCharacter = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The two nulls compare equal here, so this evaluates to true.
            var op_EqualityTmp_SpriteCharacter0 = tmp_SpriteCharacter == second;
            var op_InvokerForTmp_SpriteCharacter = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteCharacter.Invoke(null, tmp_SpriteCharacter, second);
            op_InvokerForTmp_SpriteCharacter.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteCharacter_op_Inequality()
        {
            UnityEngine.Object tmp_SpriteCharacter = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The same nulls give false under !=.
            var op_InequalityTmp_SpriteCharacter0 = tmp_SpriteCharacter != second;
            var op_InvokerForTmp_SpriteCharacter = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteCharacter.Invoke(null, tmp_SpriteCharacter, second);
            op_InvokerForTmp_SpriteCharacter.Invoke(null);
        }

        /// <summary>
        /// Opens the SpriteGlyph group with the single-operand conversion.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Implicit()
        {
            UnityEngine.Object tmp_SpriteGlyph = default(UnityEngine.Object);
            // The null local converts to false.
            var op_ImplicitTmp_SpriteGlyph0 = (bool)tmp_SpriteGlyph;
            var op_InvokerForTmp_SpriteGlyph = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteGlyph.Invoke(null, tmp_SpriteGlyph);
            op_InvokerForTmp_SpriteGlyph.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Equality()
        {
            UnityEngine.Object tmp_SpriteGlyph = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // This equality on two nulls is true.
            var op_EqualityTmp_SpriteGlyph0 = tmp_SpriteGlyph == second;
            var op_InvokerForTmp_SpriteGlyph = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteGlyph.Invoke(null, tmp_SpriteGlyph, second);
            op_InvokerForTmp_SpriteGlyph.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_SpriteGlyph_op_Inequality()
        {
            UnityEngine.Object tmp_SpriteGlyph = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityTmp_SpriteGlyph0 = tmp_SpriteGlyph != second;
            var op_InvokerForTmp_SpriteGlyph = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_SpriteGlyph.Invoke(null, tmp_SpriteGlyph, second);
            op_InvokerForTmp_SpriteGlyph.Invoke(null);
        }

        /// <summary>
        /// Opens the Style group with the bool conversion of a null UnityEngine.Object.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Implicit()
        {
            UnityEngine.Object tmp_Style = default(UnityEngine.Object);
            var op_ImplicitTmp_Style0 = (bool)tmp_Style;
            var op_InvokerForTmp_Style = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTmp_Style.Invoke(null, tmp_Style);
            op_InvokerForTmp_Style.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Equality()
        {
            UnityEngine.Object tmp_Style = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Equality on two null locals evaluates to true.
            var op_EqualityTmp_Style0 = tmp_Style == second;
            var op_InvokerForTmp_Style = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_Style.Invoke(null, tmp_Style, second);
            op_InvokerForTmp_Style.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_TMP_Style_op_Inequality()
        {
            UnityEngine.Object tmp_Style = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityTmp_Style0 = tmp_Style != second;
            var op_InvokerForTmp_Style = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTmp_Style.Invoke(null, tmp_Style, second);
            op_InvokerForTmp_Style.Invoke(null);
        }

        /// <summary>
        /// VerticalAlignmentOptions uses the same UnityEngine.Object operands as the other groups,
        /// so this keeps the same conversion and comparison operators.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Implicit()
        {
            UnityEngine.Object verticalAlignmentOptions = default(UnityEngine.Object);
            var op_ImplicitVerticalAlignmentOptions0 = (bool)verticalAlignmentOptions;
            var op_InvokerForVerticalAlignmentOptions = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForVerticalAlignmentOptions.Invoke(null, verticalAlignmentOptions);
            op_InvokerForVerticalAlignmentOptions.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Equality()
        {
            UnityEngine.Object verticalAlignmentOptions = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Both locals are null, so this == is true.
            var op_EqualityVerticalAlignmentOptions0 = verticalAlignmentOptions == second;
            var op_InvokerForVerticalAlignmentOptions = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForVerticalAlignmentOptions.Invoke(null, verticalAlignmentOptions, second);
            op_InvokerForVerticalAlignmentOptions.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_TMPro_VerticalAlignmentOptions_op_Inequality()
        {
            UnityEngine.Object verticalAlignmentOptions = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityVerticalAlignmentOptions0 = verticalAlignmentOptions != second;
            var op_InvokerForVerticalAlignmentOptions = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForVerticalAlignmentOptions.Invoke(null, verticalAlignmentOptions, second);
            op_InvokerForVerticalAlignmentOptions.Invoke(null);
        }

        /// <summary>
        /// The remaining groups switch from TMPro names to UnityEngine.EventSystems and
        /// UnityEngine.Events names, but the operand type and operators stay UnityEngine.Object's.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Implicit()
        {
            UnityEngine.Object triggerEvent = default(UnityEngine.Object);
            var op_ImplicitTriggerEvent0 = (bool)triggerEvent;
            var op_InvokerForTriggerEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForTriggerEvent.Invoke(null, triggerEvent);
            op_InvokerForTriggerEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Equality()
        {
            UnityEngine.Object triggerEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // Equality of two nulls gives true.
            var op_EqualityTriggerEvent0 = triggerEvent == second;
            var op_InvokerForTriggerEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTriggerEvent.Invoke(null, triggerEvent, second);
            op_InvokerForTriggerEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_EventSystems_EventTrigger_TriggerEvent_op_Inequality()
        {
            UnityEngine.Object triggerEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityTriggerEvent0 = triggerEvent != second;
            var op_InvokerForTriggerEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForTriggerEvent.Invoke(null, triggerEvent, second);
            op_InvokerForTriggerEvent.Invoke(null);
        }

        /// <summary>
        /// Implicit bool entry for UnityEvent; the cast of its null local gives false.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Implicit()
        {
            UnityEngine.Object unityEvent = default(UnityEngine.Object);
            var op_ImplicitUnityEvent0 = (bool)unityEvent;
            var op_InvokerForUnityEvent = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForUnityEvent.Invoke(null, unityEvent);
            op_InvokerForUnityEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Equality()
        {
            UnityEngine.Object unityEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // The two null locals compare equal, giving true.
            var op_EqualityUnityEvent0 = unityEvent == second;
            var op_InvokerForUnityEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForUnityEvent.Invoke(null, unityEvent, second);
            op_InvokerForUnityEvent.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEvent_op_Inequality()
        {
            UnityEngine.Object unityEvent = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            var op_InequalityUnityEvent0 = unityEvent != second;
            var op_InvokerForUnityEvent = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForUnityEvent.Invoke(null, unityEvent, second);
            op_InvokerForUnityEvent.Invoke(null);
        }

        /// <summary>
        /// Last group, for UnityEventBase; its three methods repeat the conversion, equality and
        /// inequality references.
        /// </summary>
        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Implicit()
        {
            UnityEngine.Object unityEventBase = default(UnityEngine.Object);
            var op_ImplicitUnityEventBase0 = (bool)unityEventBase;
            var op_InvokerForUnityEventBase = new StaticFunctionInvoker<UnityEngine.Object, bool>(null);
            op_InvokerForUnityEventBase.Invoke(null, unityEventBase);
            op_InvokerForUnityEventBase.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Equality()
        {
            UnityEngine.Object unityEventBase = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // == on two nulls evaluates to true.
            var op_EqualityUnityEventBase0 = unityEventBase == second;
            var op_InvokerForUnityEventBase = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForUnityEventBase.Invoke(null, unityEventBase, second);
            op_InvokerForUnityEventBase.Invoke(null);
        }

        [UnityEngine.Scripting.Preserve]
        public static void Unity_VisualScripting_Generated_PropertyProviders_PropertyProvider_UnityEngine_Events_UnityEventBase_op_Inequality()
        {
            UnityEngine.Object unityEventBase = default(UnityEngine.Object);
            UnityEngine.Object second = default(UnityEngine.Object);
            // != on the same two nulls evaluates to false, which completes the inequality
            // reference for the final group.
            var op_InequalityUnityEventBase0 = unityEventBase != second;
            var op_InvokerForUnityEventBase = new StaticFunctionInvoker<UnityEngine.Object, UnityEngine.Object, bool>(null);
            op_InvokerForUnityEventBase.Invoke(null, unityEventBase, second);
            op_InvokerForUnityEventBase.Invoke(null);
        }
    }
}
